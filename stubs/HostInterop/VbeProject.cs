// Stand-in for the host's object model: the VBA editor's projects, components and code modules,
// in memory. A code module holds its VBA text as lines and finds procedures in that text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MsForms = Microsoft.Vbe.Interop.Forms;

namespace PelneLia.Interop.VBAExtensibility
{
    public class VBProjectsClass : VBProjects
    {
        internal readonly List<VBProjectClass> Items = new List<VBProjectClass>();

        public int Count => Items.Count;

        /// <summary>
        /// A name that matches no project throws InvalidOperationException from First, and a number
        /// out of range throws ArgumentOutOfRangeException; the editor raises a COMException in
        /// both cases.
        /// </summary>
        public VBProject Item(object index) => index is string name
            ? Items.First(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
            : Items[Convert.ToInt32(index) - 1];

        public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
    }

    public class VBProjectClass : VBProject, Microsoft.Vbe.Interop.VBProject
    {
        public VBProjectClass(VBEClass vbe, string name)
        {
            Parent = vbe;
            Name = name;
            VBComponentsList = new VBComponentsClass(this);
        }

        public VBComponentsClass VBComponentsList { get; }

        public VBEClass Parent { get; }
        public string Name { get; set; }
        /// <summary>The document's path; empty while it has never been saved.</summary>
        public string FileName { get; set; } = "";
        /// <summary>
        /// Mode and Protection are fixed here: the project always reports design mode and no lock,
        /// while the editor reports Run or Break during execution and locked for a
        /// password-protected project.
        /// </summary>
        public vbext_VBAMode Mode => vbext_VBAMode.vbext_vm_Design;
        public vbext_ProjectProtection Protection => vbext_ProjectProtection.vbext_pp_none;
        public VBComponents VBComponents => VBComponentsList;

        Microsoft.Vbe.Interop.vbext_ProjectProtection Microsoft.Vbe.Interop.VBProject.Protection => Microsoft.Vbe.Interop.vbext_ProjectProtection.vbext_pp_none;
        Microsoft.Vbe.Interop.VBComponents Microsoft.Vbe.Interop.VBProject.VBComponents => VBComponentsList;
    }

    public class VBComponentsClass : VBComponents, Microsoft.Vbe.Interop.VBComponents
    {
        internal readonly List<VBComponentClass> Items = new List<VBComponentClass>();

        public VBComponentsClass(VBProjectClass project) { Project = project; }

        public VBProjectClass Project { get; }

        public int Count => Items.Count;

        /// <summary>By 1-based index or by name.</summary>
        public VBComponent Item(object index) => index is string name
            ? Items.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("Subscript out of range")
            : Items[Convert.ToInt32(index) - 1];

        public VBComponent Add(vbext_ComponentType ComponentType) => Add(ComponentType, null);

        /// <summary>
        /// Adds a component named Module1, Class1, UserForm1, ... (or the given name) and selects it.
        /// A document component ("ThisWorkbook", "Sheet1") needs a name.
        /// </summary>
        public VBComponentClass Add(vbext_ComponentType type, string name)
        {
            if (name == null)
            {
                string prefix = type == vbext_ComponentType.vbext_ct_StdModule ? "Module"
                    : type == vbext_ComponentType.vbext_ct_ClassModule ? "Class"
                    : type == vbext_ComponentType.vbext_ct_MSForm ? "UserForm" : throw new ArgumentException("Invalid procedure call or argument");
                int n = 1;
                while (Items.Any(c => string.Equals(c.Name, prefix + n, StringComparison.OrdinalIgnoreCase))) n++;
                name = prefix + n;
            }
            var component = new VBComponentClass(Project, type, name);
            Items.Add(component);
            Project.Parent.SelectedVBComponent = component;
            return component;
        }

        /// <summary>Reads a .bas, .cls or .frm file as Export writes it (the form's controls are not kept).</summary>
        public VBComponent Import(string FileName)
        {
            string ext = Path.GetExtension(FileName).ToLowerInvariant();
            var type = ext == ".cls" ? vbext_ComponentType.vbext_ct_ClassModule
                : ext == ".frm" ? vbext_ComponentType.vbext_ct_MSForm : vbext_ComponentType.vbext_ct_StdModule;
            var lines = File.ReadAllLines(FileName, Encoding.Default).ToList();
            int lastAttribute = lines.FindLastIndex(l => l.StartsWith("Attribute VB_"));
            var nameLine = lines.Select(l => Regex.Match(l, "^Attribute VB_Name = \"(.*)\"")).FirstOrDefault(m => m.Success);
            string name = nameLine?.Groups[1].Value ?? Path.GetFileNameWithoutExtension(FileName);
            var component = Add(type, Items.Any(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) ? null : name);
            var code = lines.Skip(lastAttribute + 1).ToList();
            if (code.Count > 0) component.Module.InsertLines(1, string.Join("\r\n", code));
            return component;
        }

        public void Remove(VBComponent VBComponent)
        {
            // Any component is removed here, document components included; the editor refuses to
            // remove a document component.
            var component = (VBComponentClass)VBComponent;
            Items.Remove(component);
            var vbe = Project.Parent;
            foreach (var window in new[] { (WindowClass)component.Module.Pane?.Window, component.DesignerWindow })
                if (window != null)
                {
                    window.Close();
                    vbe.WindowsList.Items.Remove(window);
                }
            if (vbe.SelectedVBComponent == component) vbe.SelectedVBComponent = Items.FirstOrDefault();
        }

        public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
    }

    public class VBComponentClass : VBComponent
    {
        public VBComponentClass(VBProjectClass project, vbext_ComponentType type, string name)
        {
            Project = project;
            Type = type;
            Name = name;
            Module = new CodeModuleClass(this);
            var properties = new PropertiesClass();
            properties.Set("Name", name);
            // A form gets only these few properties, far fewer than the editor's form designer
            // exposes.
            if (type == vbext_ComponentType.vbext_ct_MSForm)
            {
                DesignerForm = new MsForms.UserFormClass();
                properties.Set("Caption", name);
                properties.Set("Width", 240f);
                properties.Set("Height", 180f);
                properties.Set("BorderStyle", 0);
                properties.Set("ShowModal", true);
                properties.Set("StartUpPosition", 1);
                DesignerWindow = new WindowClass(project.Parent, null, vbext_WindowType.vbext_wt_Designer) { CaptionSource = () => Name + " (UserForm)" };
            }
            Properties = properties;
        }

        public VBProjectClass Project { get; }
        public CodeModuleClass Module { get; }
        public MsForms.UserFormClass DesignerForm { get; }
        internal WindowClass DesignerWindow { get; }

        public string Name { get; set; }
        public vbext_ComponentType Type { get; }
        public CodeModule CodeModule => Module;
        /// <summary>The UserForm designer of an MSForm component; null for others.</summary>
        public object Designer => DesignerForm;
        public Properties Properties { get; }

        internal string Extension => Type == vbext_ComponentType.vbext_ct_StdModule ? ".bas" : Type == vbext_ComponentType.vbext_ct_MSForm ? ".frm" : ".cls";

        /// <summary>Selects the component and opens its designer (a form) or its code window.</summary>
        public void Activate()
        {
            if (DesignerWindow != null)
            {
                Project.Parent.WindowsList.Open(DesignerWindow);
                Project.Parent.SelectedVBComponent = this;
            }
            else Module.CodePane.Show();
        }

        /// <summary>Writes the component as the editor does: a header with its name, then the code.</summary>
        public void Export(string FileName)
        {
            var text = new StringBuilder();
            // For a form only the Caption is written, and no .frx file; the editor also writes the
            // other designer properties and the controls. A class gets no VB_GlobalNameSpace,
            // VB_Creatable, VB_PredeclaredId or VB_Exposed attributes after its name, unlike the
            // editor's export.
            if (Type == vbext_ComponentType.vbext_ct_MSForm)
                text.Append("VERSION 5.00\r\nBegin {C62A69F0-16DC-11CE-9E98-00AA00574A4F} " + Name + "\r\n   Caption         =   \"" + Properties.Item("Caption").Value + "\"\r\nEnd\r\n");
            else if (Type != vbext_ComponentType.vbext_ct_StdModule)
                text.Append("VERSION 1.0 CLASS\r\nBEGIN\r\n  MultiUse = -1  'True\r\nEND\r\n");
            text.Append("Attribute VB_Name = \"" + Name + "\"\r\n");
            if (Module.CountOfLines > 0) text.Append(Module.get_Lines(1, Module.CountOfLines) + "\r\n");
            File.WriteAllText(FileName, text.ToString(), Encoding.Default);
        }
    }

    public class PropertiesClass : Properties
    {
        readonly List<PropertyClass> items = new List<PropertyClass>();

        internal void Set(string name, object value) => items.Add(new PropertyClass(name) { Value = value });

        public int Count => items.Count;

        /// <summary>By name (case ignored) or 1-based index; an unknown name throws, as in the editor.</summary>
        public Property Item(object index) => index is string name
            ? items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("Invalid procedure call or argument")
            : items[Convert.ToInt32(index) - 1];

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    public class PropertyClass : Property
    {
        public PropertyClass(string name) { Name = name; }

        public string Name { get; }
        public object Value { get; set; }
    }

    /// <summary>
    /// The VBA text of a component, one string per line. Procedures (Sub, Function, Property
    /// Get/Let/Set) are found from it as the editor does: the declarations end at the last code line
    /// before the first procedure; a procedure's lines start after the previous one's End line (so
    /// blank lines and comments above it belong to it) and the last one runs to the end of the module.
    /// </summary>
    public class CodeModuleClass : CodeModule
    {
        static readonly Regex Header = new Regex(@"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(?:(?<kind>Sub|Function)|Property\s+(?<kind>Get|Let|Set))\s+(?<name>[^\s(]+)", RegexOptions.IgnoreCase);
        static readonly Regex EndLine = new Regex(@"^\s*End\s+(Sub|Function|Property)\b", RegexOptions.IgnoreCase);

        readonly List<string> lines = new List<string>();

        public CodeModuleClass(VBComponentClass component) { Component = component; }

        public VBComponentClass Component { get; }
        internal CodePaneClass Pane { get; private set; }
        /// <summary>Bookmarked line numbers (the editor's Edit > Bookmarks).</summary>
        public SortedSet<int> Bookmarks { get; } = new SortedSet<int>();

        public string Name => Component.Name;
        public CodePane CodePane => Pane ?? (Pane = new CodePaneClass(this));
        public int CountOfLines => lines.Count;

        public int CountOfDeclarationLines
        {
            get
            {
                var procs = Procedures();
                return procs.Count == 0 ? lines.Count : procs[0].Start - 1;
            }
        }

        static string[] Split(string code) => (code ?? "").Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);

        /// <summary>Count lines from StartLine, joined by CR LF; lines past the end are left out.</summary>
        public string get_Lines(int StartLine, int Count)
        {
            if (StartLine < 1) throw new ArgumentException("Invalid procedure call or argument");
            int count = Math.Max(0, Math.Min(Count, lines.Count - StartLine + 1));
            return string.Join("\r\n", lines.GetRange(Math.Min(StartLine - 1, lines.Count), count));
        }

        public string this[int StartLine, int Count] => get_Lines(StartLine, Count);

        /// <summary>Inserts the text (one or more lines) before Line; past the end it is appended.</summary>
        public void InsertLines(int Line, string String)
        {
            if (Line < 1) throw new ArgumentException("Invalid procedure call or argument");
            lines.InsertRange(Math.Min(Line - 1, lines.Count), Split(String));
        }

        public void DeleteLines(int StartLine, int Count = 1) => lines.RemoveRange(StartLine - 1, Count);

        public void ReplaceLine(int Line, string String)
        {
            lines.RemoveAt(Line - 1);
            lines.InsertRange(Line - 1, Split(String));
        }

        /// <summary>Inserts the text before the first procedure, or at the end when there is none.</summary>
        public void AddFromString(string String) => InsertLines(CountOfDeclarationLines + 1, String);

        /// <summary>The procedure whose lines hold Line; "" for a line in the declarations.</summary>
        public string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind)
        {
            var proc = Procedures().FirstOrDefault(p => Line >= p.Start && Line <= p.Last);
            ProcKind = proc?.Kind ?? vbext_ProcKind.vbext_pk_Proc;
            return proc?.Name ?? "";
        }

        public int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Body;

        public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind) => Find(ProcName, ProcKind).Start;

        public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind)
        {
            var proc = Find(ProcName, ProcKind);
            return proc.Last - proc.Start + 1;
        }

        Procedure Find(string name, vbext_ProcKind kind) =>
            Procedures().FirstOrDefault(p => p.Kind == kind && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("Sub or Function not defined");

        class Procedure
        {
            public string Name;
            public vbext_ProcKind Kind;
            public int Start, Body, End, Last;
        }

        List<Procedure> Procedures()
        {
            var procs = new List<Procedure>();
            for (int i = 0; i < lines.Count; i++)
            {
                var m = Header.Match(lines[i]);
                if (!m.Success) continue;
                string kind = m.Groups["kind"].Value.ToLowerInvariant();
                var proc = new Procedure
                {
                    Name = m.Groups["name"].Value,
                    Kind = kind == "get" ? vbext_ProcKind.vbext_pk_Get : kind == "let" ? vbext_ProcKind.vbext_pk_Let
                        : kind == "set" ? vbext_ProcKind.vbext_pk_Set : vbext_ProcKind.vbext_pk_Proc,
                    Body = i + 1
                };
                int j = i + 1;
                while (j < lines.Count && !EndLine.IsMatch(lines[j])) j++;
                proc.End = Math.Min(j + 1, lines.Count);
                procs.Add(proc);
                i = j;
            }
            for (int k = 0; k < procs.Count; k++)
            {
                procs[k].Start = k == 0 ? 0 : procs[k - 1].End + 1;
                procs[k].Last = k == procs.Count - 1 ? lines.Count : procs[k].End;
            }
            if (procs.Count > 0)
            {
                int declarations = 0;
                for (int i = procs[0].Body - 2; i >= 0 && declarations == 0; i--)
                {
                    string t = lines[i].Trim();
                    if (t != "" && !t.StartsWith("'") && !t.StartsWith("Rem ", StringComparison.OrdinalIgnoreCase)) declarations = i + 1;
                }
                procs[0].Start = declarations + 1;
            }
            return procs;
        }
    }
}
