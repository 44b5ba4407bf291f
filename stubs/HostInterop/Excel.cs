// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): an in-memory application with
// workbooks, worksheets, names, styles, shapes and hyperlinks; ranges and cells are in ExcelRange.cs.
// Only the members that the add-in calls, plus the Add overloads a host uses to set up a workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PelneLia.Interop.VBAExtensibility;
using VBE = PelneLia.Interop.VBAExtensibility.VBE;
using VBProject = PelneLia.Interop.VBAExtensibility.VBProject;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle { xlA1 = 1 }
    public enum XlCalculation { xlCalculationAutomatic = -4105, xlCalculationManual = -4135 }
    public enum XlPlacement { xlFreeFloating = 3 }
    public enum XlFormControl { xlButtonControl = 0 }
    public enum XlHAlign { xlHAlignLeft = -4131 }
    public enum XlVAlign { xlVAlignTop = -4160 }

    internal static class Items
    {
        internal static bool IsMissing(object o) => o == null || o is System.Reflection.Missing;

        // A collection item by 1-based number or by name, as Excel's collections take it.
        internal static T Find<T>(IList<T> list, object index, Func<T, string> name)
        {
            if (index is string s)
            {
                foreach (T item in list)
                    if (string.Equals(name(item), s, StringComparison.OrdinalIgnoreCase)) return item;
            }
            else if (!IsMissing(index))
            {
                int i = Convert.ToInt32(index);
                if (i >= 1 && i <= list.Count) return list[i - 1];
            }
            throw new COMException("Invalid index.", unchecked((int)0x8002000B));
        }
    }

    public interface Application
    {
        VBE VBE { get; }
        Workbooks Workbooks { get; }
        Workbook ActiveWorkbook { get; }
        dynamic ActiveSheet { get; }
        dynamic Selection { get; }
        Range ActiveCell { get; }
        string Version { get; }
        string Caption { get; }
        bool ScreenUpdating { get; set; }
        XlCalculation Calculation { get; set; }
        object InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null,
                        object HelpFile = null, object HelpContextID = null, object Type = null);
    }

    public class ApplicationClass : Application
    {
        /// <summary>An Excel without workbooks; <paramref name="vbe"/> is the editor its VBE hands out.</summary>
        public ApplicationClass(VBE vbe = null)
        {
            VBE = vbe;
            Workbooks = new Workbooks(this);
        }

        public Application Application => this;
        public VBE VBE { get; }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook { get; internal set; }
        public dynamic ActiveSheet => ActiveWorkbook?.ActiveSheet;
        public string Version => "16.0";
        // Late-bound callers spell it in lower case; COM names are not case-sensitive.
        public string version => Version;
        public string Caption => "Microsoft Excel";
        public bool ScreenUpdating { get; set; } = true;
        public XlCalculation Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;
        public int AutomationSecurity { get; set; } = 1;

        /// <summary>What is selected on the active sheet: a Range (A1 until something else is set) or a Shape.</summary>
        public dynamic Selection
        {
            get => ActiveWorkbook?.ActiveSheet is Worksheet ws ? ws.Selected ?? ws.get_Range("A1") : null;
            set => ((Worksheet)ActiveWorkbook.ActiveSheet).Selected = value;
        }

        public Range ActiveCell => Selection is Range r ? r.Cells[1, 1] : ActiveSheet?.get_Range("A1");

        /// <summary>
        /// No one types here: the box answers as if OK were pressed at once, so with Type 8 it returns the
        /// range of <paramref name="Default"/> on the active sheet, or else the selection.
        /// </summary>
        public object InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null,
                               object HelpFile = null, object HelpContextID = null, object Type = null)
        {
            if (!Items.IsMissing(Type) && Convert.ToInt32(Type) == 8)
                return Default is string a && a != "" ? ActiveSheet.get_Range(a) : Selection;
            return Items.IsMissing(Default) ? "" : Default;
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly ApplicationClass app;
        private readonly List<Workbook> list = new List<Workbook>();
        private int made;

        internal Workbooks(ApplicationClass app) { this.app = app; }

        public int Count => list.Count;
        public Workbook this[object Index] => Items.Find(list, Index, w => w.Name);
        public IEnumerator GetEnumerator() => list.GetEnumerator();

        /// <summary>
        /// A new workbook "BookN" with one sheet, and its own project "VBAProject" in the VBE; it becomes the
        /// active workbook.
        /// </summary>
        public Workbook Add()
        {
            VBProjectClass project = null;
            if (app.VBE is VBEClass vbe)
                vbe.VBProjectsList.Items.Add(project = new VBProjectClass(vbe, "VBAProject"));
            return Add("Book" + (made + 1), project, "Sheet1");
        }

        /// <summary>
        /// For the host: a workbook named <paramref name="name"/> whose VBProject is <paramref name="vbProject"/>
        /// (it gets the document modules ThisWorkbook, Sheet1, … that it lacks), with one sheet per name (code
        /// names Sheet1, Sheet2, …); it becomes the active workbook.
        /// </summary>
        public Workbook Add(string name, VBProject vbProject = null, params string[] sheetNames)
        {
            made++;
            var wb = new Workbook(app, name, vbProject);
            wb.AddDocumentModule(wb.CodeName);
            foreach (string s in sheetNames)
                wb.Sheets.Append(s);
            list.Add(wb);
            app.ActiveWorkbook = wb;
            return wb;
        }
    }

    public class Workbook
    {
        internal Workbook(ApplicationClass app, string name, VBProject vbProject)
        {
            Application = app;
            Name = name;
            VBProject = vbProject;
            Sheets = new Sheets(this);
        }

        private string path = "";

        public Application Application { get; }
        public string Name { get; }

        /// <summary>The folder it was saved in; "" while never saved (the host sets it, and so the project's FileName).</summary>
        public string Path
        {
            get => path;
            set
            {
                path = value;
                if (VBProject is VBProjectClass p) p.FileName = value == "" ? "" : value + "\\" + Name;
            }
        }
        public string CodeName => "ThisWorkbook";
        public VBProject VBProject { get; }
        public Sheets Sheets { get; }
        public Sheets Worksheets => Sheets;
        public dynamic ActiveSheet { get; internal set; }
        public Names Names { get; } = new Names();
        public Styles Styles { get; } = new Styles();

        // Excel keeps one document module per workbook and sheet in the workbook's project.
        internal void AddDocumentModule(string codeName)
        {
            if (!(VBProject is VBProjectClass p)) return;
            foreach (VBComponent c in p.VBComponents)
                if (c.Name == codeName) return;
            VBComponent selected = p.Parent.SelectedVBComponent;
            p.VBComponentsList.Add(vbext_ComponentType.vbext_ct_Document, codeName);
            p.Parent.SelectedVBComponent = selected;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        private readonly List<Worksheet> list = new List<Worksheet>();
        private int made;

        internal Sheets(Workbook wb) { this.wb = wb; }

        public int Count => list.Count;
        public dynamic this[object Index] => Items.Find(list, Index, s => s.Name);
        public IEnumerator GetEnumerator() => list.GetEnumerator();

        /// <summary>A new sheet "SheetN" before the active sheet; it becomes the active sheet.</summary>
        public dynamic Add()
        {
            var ws = new Worksheet(wb, "Sheet" + ++made);
            wb.AddDocumentModule(ws.CodeName);
            list.Insert(wb.ActiveSheet == null ? list.Count : list.IndexOf(wb.ActiveSheet), ws);
            wb.ActiveSheet = ws;
            return ws;
        }

        internal void Append(string name)
        {
            var ws = new Worksheet(wb, "Sheet" + ++made) { Name = name };
            wb.AddDocumentModule(ws.CodeName);
            list.Add(ws);
            if (wb.ActiveSheet == null) wb.ActiveSheet = ws;
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly Dictionary<(int Row, int Column), Cell> Store = new Dictionary<(int, int), Cell>();
        internal object Selected;

        internal Worksheet(Workbook wb, string codeName)
        {
            Workbook = wb;
            Name = CodeName = codeName;
        }

        public Application Application => Workbook.Application;
        public string Name { get; set; }
        public string CodeName { get; }
        public Range Cells => new Range(this, 1, 1, Range.MaxRows, Range.MaxColumns);
        public Range Rows => new Range(this, 1, 1, Range.MaxRows, Range.MaxColumns, Range.Kind.Rows);
        public Range Columns => new Range(this, 1, 1, Range.MaxRows, Range.MaxColumns, Range.Kind.Columns);
        /// <summary>Use as <c>Range["A1:B2"]</c> or <c>Range["A1", "B2"]</c>.</summary>
        public Range Range => Cells;
        public Range get_Range(object Cell1, object Cell2 = null) => Cells[Cell1, Cell2];
        public Shapes Shapes { get; } = new Shapes();
        public Hyperlinks Hyperlinks { get; } = new Hyperlinks();

        /// <summary>The smallest block holding every cell that has a value or a format (A1 on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                if (Store.Count == 0) return new Range(this, 1, 1, 1, 1);
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                foreach (var k in Store.Keys)
                {
                    r1 = Math.Min(r1, k.Row); c1 = Math.Min(c1, k.Column);
                    r2 = Math.Max(r2, k.Row); c2 = Math.Max(c2, k.Column);
                }
                return new Range(this, r1, c1, r2, c2);
            }
        }

        public void Activate()
        {
            Workbook.ActiveSheet = this;
            ((ApplicationClass)Workbook.Application).ActiveWorkbook = Workbook;
        }
    }

    public interface Name
    {
        string Name { get; }
        object RefersTo { get; }
    }

    internal class NameItem : Name
    {
        internal NameItem(string name, object refersTo) { Name = name; RefersTo = refersTo; }

        public string Name { get; }
        public object RefersTo { get; }
    }

    public class Names : IEnumerable
    {
        private readonly List<Name> list = new List<Name>();

        /// <summary>For the host: a name such as "Data" or "Sheet1!Data" that refers to e.g. "=Sheet1!$A$1:$B$3".</summary>
        public Name Add(string Name, object RefersTo)
        {
            Name n = new NameItem(Name, RefersTo);
            list.Add(n);
            return n;
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Style
    {
        internal Style(string name) { NameLocal = name; }

        public string NameLocal { get; }
    }

    /// <summary>Excel's built-in cell styles.</summary>
    public class Styles : IEnumerable
    {
        private readonly List<Style> list = new List<Style>();

        internal Styles()
        {
            foreach (string s in new[] { "Normal", "Bad", "Good", "Neutral", "Calculation", "Check Cell", "Explanatory Text",
                                         "Input", "Linked Cell", "Note", "Output", "Warning Text", "Heading 1", "Heading 2",
                                         "Heading 3", "Heading 4", "Title", "Total", "Comma", "Comma [0]", "Currency",
                                         "Currency [0]", "Percent" })
                list.Add(new Style(s));
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Shapes : IEnumerable
    {
        private readonly List<Shape> list = new List<Shape>();

        /// <summary>A form control such as a button, named "Button N" as Excel names them.</summary>
        public Shape AddFormControl(XlFormControl Type, int Left, int Top, int Width, int Height)
        {
            var s = new Shape("Button " + (list.Count + 1), Microsoft.Office.Core.MsoShapeType.msoFormControl);
            list.Add(s);
            return s;
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Shape
    {
        private readonly Shapes groupItems;

        internal Shape(string name, Microsoft.Office.Core.MsoShapeType type)
        {
            Name = name;
            Type = type;
            if (type == Microsoft.Office.Core.MsoShapeType.msoGroup) groupItems = new Shapes();
        }

        public string Name { get; }
        public Microsoft.Office.Core.MsoShapeType Type { get; }
        public string OnAction { get; set; } = "";
        public XlPlacement Placement { get; set; }
        public TextFrame TextFrame => new TextFrame(this);
        internal string Text = "";

        /// <summary>The shapes of a group; like Excel, throws for a shape that is not a group.</summary>
        public Shapes GroupItems => groupItems ?? throw new COMException("This member can only be accessed for a group.");
    }

    public class TextFrame
    {
        private readonly Shape shape;
        internal TextFrame(Shape shape) { this.shape = shape; }

        public Characters Characters(object Start = null, object Length = null) => new Characters(shape);
    }

    public class Characters
    {
        private readonly Shape shape;
        internal Characters(Shape shape) { this.shape = shape; }

        public string Text { get => shape.Text; set => shape.Text = value; }
    }

    public class Hyperlink
    {
        public Range Anchor;
        public string Address, SubAddress, ScreenTip, TextToDisplay;
    }

    public class Hyperlinks : IEnumerable
    {
        private readonly List<Hyperlink> list = new List<Hyperlink>();

        /// <summary>Links the anchor cell, whose text becomes TextToDisplay.</summary>
        public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            var h = new Hyperlink { Anchor = (Range)Anchor, Address = Address, SubAddress = SubAddress as string,
                                    ScreenTip = ScreenTip as string, TextToDisplay = TextToDisplay as string };
            if (h.TextToDisplay != null) h.Anchor.Value = h.TextToDisplay;
            list.Add(h);
            return h;
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }
}
