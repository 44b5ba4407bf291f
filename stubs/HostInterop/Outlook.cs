// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): only the application's version,
// the one member that the add-in calls.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Application
    {
        string Version { get; }
    }

    public class ApplicationClass : Application
    {
        public string Version => "16.0";
        // Late-bound callers spell it in lower case; COM names are not case-sensitive.
        public string version => Version;
    }
}
