// Stand-in for Microsoft PowerPoint's object model (Microsoft.Office.Interop.PowerPoint): an application with its
// VBE and a list of presentations. Only the members that the add-in calls, plus the Add a host uses to open one.
using System.Collections;
using System.Collections.Generic;
using VBE = PelneLia.Interop.VBAExtensibility.VBE;

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface Application
    {
        string Version { get; }
        Presentations Presentations { get; }
        VBE VBE { get; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass(VBE vbe = null) { VBE = vbe; }

        public string Version => "16.0";
        // Late-bound callers spell it in lower case; COM names are not case-sensitive.
        public string version => Version;
        public Presentations Presentations { get; } = new Presentations();
        public VBE VBE { get; }
        public int AutomationSecurity { get; set; } = 1;
    }

    public class Presentations : IEnumerable
    {
        private readonly List<Presentation> list = new List<Presentation>();

        /// <summary>For the host: an open presentation named <paramref name="name"/> with its VBA project.</summary>
        public Presentation Add(string name, Microsoft.Vbe.Interop.VBProject vbProject)
        {
            var p = new Presentation { Name = name, VBProject = vbProject };
            list.Add(p);
            return p;
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Presentation
    {
        internal Presentation() { }

        public string Name { get; internal set; }
        public Microsoft.Vbe.Interop.VBProject VBProject { get; internal set; }
    }
}
