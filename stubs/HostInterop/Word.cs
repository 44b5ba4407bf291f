// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word): an application with its VBE and a list
// of documents. Only the members that the add-in calls, plus the Add a host uses to open a document.
using System.Collections;
using System.Collections.Generic;
using VBE = PelneLia.Interop.VBAExtensibility.VBE;

namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        string Version { get; }
        Documents Documents { get; }
        VBE VBE { get; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass(VBE vbe = null) { VBE = vbe; }

        public Application Application => this;
        public string Version => "16.0";
        // Late-bound callers spell it in lower case; COM names are not case-sensitive.
        public string version => Version;
        public Documents Documents { get; } = new Documents();
        public VBE VBE { get; }
        public int AutomationSecurity { get; set; } = 1;
    }

    public class Documents : IEnumerable
    {
        private readonly List<Document> list = new List<Document>();

        /// <summary>For the host: an open document named <paramref name="name"/> with its VBA project.</summary>
        public Document Add(string name, Microsoft.Vbe.Interop.VBProject vbProject)
        {
            var d = new Document { Name = name, VBProject = vbProject };
            list.Add(d);
            return d;
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Document
    {
        internal Document() { }

        public string Name { get; internal set; }
        public Microsoft.Vbe.Interop.VBProject VBProject { get; internal set; }
    }
}
