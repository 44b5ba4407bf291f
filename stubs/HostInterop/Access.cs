// Stand-in for Microsoft Access's object model (Microsoft.Office.Interop.Access): an application with its VBE.
// Only the members that the add-in calls.
using VBE = PelneLia.Interop.VBAExtensibility.VBE;

namespace Microsoft.Office.Interop.Access
{
    public interface Application
    {
        string Version { get; }
        VBE VBE { get; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass(VBE vbe = null) { VBE = vbe; }

        public Application Application => this;
        public string Version => "16.0";
        // Late-bound callers spell it in lower case; COM names are not case-sensitive.
        public string version => Version;
        public VBE VBE { get; }
        public int AutomationSecurity { get; set; } = 1;
    }
}
