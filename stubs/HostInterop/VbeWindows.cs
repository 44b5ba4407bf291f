// Stand-in for the host's object model: the VBA editor's code panes, windows and add-in object, in
// memory. A tool window made by CreateToolWindow is a real form that hosts the add-in's user control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PelneLia.Interop.VBAExtensibility
{
    /// <summary>A module's code window; it keeps the selection (1-based lines and columns).</summary>
    public class CodePaneClass : CodePane
    {
        readonly WindowClass window;
        int startLine = 1, startColumn = 1, endLine = 1, endColumn = 1;

        public CodePaneClass(CodeModuleClass module)
        {
            Module = module;
            window = new WindowClass(module.Component.Project.Parent, null, vbext_WindowType.vbext_wt_CodeWindow)
            {
                CaptionSource = () => module.Name + " (Code)",
                Pane = this
            };
        }

        public CodeModuleClass Module { get; }
        public CodeModule CodeModule => Module;
        public Window Window => window;

        public void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn)
        {
            StartLine = startLine;
            StartColumn = startColumn;
            EndLine = endLine;
            EndColumn = endColumn;
        }

        public void SetSelection(int StartLine, int StartColumn, int EndLine, int EndColumn)
        {
            startLine = StartLine;
            startColumn = StartColumn;
            endLine = EndLine;
            endColumn = EndColumn;
        }

        /// <summary>Opens the window and makes this the active pane, its component the selected one.</summary>
        public void Show()
        {
            var vbe = Module.Component.Project.Parent;
            vbe.WindowsList.Open(window);
            if (!vbe.CodePanesList.Items.Contains(this)) vbe.CodePanesList.Items.Add(this);
            vbe.ActiveCodePane = this;
            vbe.SelectedVBComponent = Module.Component;
        }
    }

    /// <summary>The open code panes.</summary>
    public class CodePanesClass : CodePanes
    {
        internal readonly List<CodePaneClass> Items = new List<CodePaneClass>();

        public int Count => Items.Count;

        public CodePane Item(object index) => Items[Convert.ToInt32(index) - 1];

        public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
    }

    public class WindowsClass : Windows
    {
        readonly VBEClass vbe;
        internal readonly List<WindowClass> Items = new List<WindowClass>();

        public WindowsClass(VBEClass vbe) { this.vbe = vbe; }

        public int Count => Items.Count;

        public Window Item(object index) => index is string caption
            ? Items.First(w => w.Caption == caption)
            : Items[Convert.ToInt32(index) - 1];

        internal void Open(WindowClass window)
        {
            if (!Items.Contains(window)) Items.Add(window);
            window.Visible = true;
        }

        /// <summary>
        /// Makes the user control named by ProgId (its [ProgId] or full type name, in any loaded
        /// assembly), puts it in a form of its own and hands it back in DocObj. The window starts hidden.
        /// </summary>
        public Window CreateToolWindow(AddIn AddInInst, string ProgId, string Caption, string GuidPosition, ref object DocObj)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types)
                .FirstOrDefault(t => t.FullName == ProgId || t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(a => a.Value == ProgId))
                ?? throw new COMException("Class not registered: " + ProgId);
            var control = (Control)Activator.CreateInstance(type);
            var form = new Form { Text = Caption, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, ClientSize = control.Size };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // Closing the form hides the tool window, as closing one in the editor does.
            form.FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                form.Hide();
            };
            var window = new WindowClass(vbe, Caption, vbext_WindowType.vbext_wt_ToolWindow) { Form = form };
            Items.Add(window);
            DocObj = control;
            return window;
        }

        static IEnumerable<Type> Types(System.Reflection.Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
    }

    public class WindowClass : Window
    {
        readonly VBEClass vbe;
        readonly string caption;
        bool visible;
        LinkedWindowsClass linkedWindows;

        internal Func<string> CaptionSource;
        internal CodePaneClass Pane;
        internal WindowClass Frame;

        public WindowClass(VBEClass vbe, string caption, vbext_WindowType type)
        {
            this.vbe = vbe;
            this.caption = caption;
            Type = type;
        }

        /// <summary>The form that shows this window: a tool window's own; the host program sets the main window's.</summary>
        public Form Form { get; set; }

        public string Caption => CaptionSource != null ? CaptionSource() : caption;
        public vbext_WindowType Type { get; }
        /// <summary>The form's handle; a window without a form of its own is shown in the main window.</summary>
        public int HWnd => Form != null ? (int)Form.Handle.ToInt64() : this != vbe.MainWindow ? vbe.MainWindow.HWnd : 0;

        public bool Visible
        {
            get => Form?.Visible ?? visible;
            set
            {
                visible = value;
                if (Form != null) Form.Visible = value;
            }
        }

        /// <summary>The window this one is docked in, or the window itself when it is not docked.</summary>
        public Window LinkedWindowFrame => Frame ?? this;
        public LinkedWindows LinkedWindows => linkedWindows ?? (linkedWindows = new LinkedWindowsClass(this));

        /// <summary>Hides the window; a code window's pane also leaves the open panes.</summary>
        public void Close()
        {
            Visible = false;
            if (Pane != null) vbe.PaneClosed(Pane);
        }

        public void SetFocus()
        {
            if (Pane != null) Pane.Show();
            else Visible = true;
            Form?.Activate();
        }
    }

    /// <summary>The windows docked in a frame window (the main window).</summary>
    public class LinkedWindowsClass : LinkedWindows
    {
        readonly WindowClass frame;
        readonly List<WindowClass> items = new List<WindowClass>();

        public LinkedWindowsClass(WindowClass frame) { this.frame = frame; }

        public int Count => items.Count;

        public void Add(Window Window)
        {
            var window = (WindowClass)Window;
            window.Frame = frame;
            if (!items.Contains(window)) items.Add(window);
        }

        public void Remove(Window Window)
        {
            var window = (WindowClass)Window;
            window.Frame = null;
            items.Remove(window);
        }

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    /// <summary>The add-in as the editor knows it; the host passes it to OnConnection.</summary>
    public class AddInClass : AddIn
    {
        public AddInClass(string progId) { ProgId = progId; }

        public string ProgId { get; }
        /// <summary>The add-in's own object (its Connect).</summary>
        public object Object { get; set; }
    }
}
