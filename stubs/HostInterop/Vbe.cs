// Stand-in for the host's object model: the VBA editor's extensibility library (VBIDE), as
// interfaces like the real interop; VbeClasses.cs holds the in-memory objects behind them.
using System.Collections;

namespace PelneLia.Interop.VBAExtensibility
{
    public enum vbext_ComponentType
    {
        vbext_ct_StdModule = 1,
        vbext_ct_ClassModule = 2,
        vbext_ct_MSForm = 3,
        vbext_ct_ActiveXDesigner = 11,
        vbext_ct_Document = 100
    }

    public enum vbext_ProcKind
    {
        vbext_pk_Proc = 0,
        vbext_pk_Let = 1,
        vbext_pk_Set = 2,
        vbext_pk_Get = 3
    }

    /// <summary>
    /// The stub lists only these window kinds, while the editor's enum also has Browser (2), Watch
    /// (3), Locals (4), Find (8), FindReplace (9), Toolbox (10) and LinkedWindowFrame (11).
    /// </summary>
    public enum vbext_WindowType
    {
        vbext_wt_CodeWindow = 0,
        vbext_wt_Designer = 1,
        vbext_wt_Immediate = 5,
        vbext_wt_ProjectWindow = 6,
        vbext_wt_PropertyWindow = 7,
        vbext_wt_MainWindow = 12,
        vbext_wt_ToolWindow = 15
    }

    public enum vbext_ProjectProtection
    {
        vbext_pp_none = 0,
        vbext_pp_locked = 1
    }

    public enum vbext_VBAMode
    {
        vbext_vm_Run = 0,
        vbext_vm_Break = 1,
        vbext_vm_Design = 2
    }

    public interface VBE
    {
        CodePane ActiveCodePane { get; set; }
        VBProject ActiveVBProject { get; set; }
        Window ActiveWindow { get; }
        CodePanes CodePanes { get; }
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        Window MainWindow { get; }
        VBComponent SelectedVBComponent { get; }
        VBProjects VBProjects { get; }
        string Version { get; }
        Windows Windows { get; }
    }

    public interface VBProjects : IEnumerable
    {
        int Count { get; }
        VBProject Item(object index);
    }

    public interface VBProject
    {
        string Name { get; set; }
        string FileName { get; }
        vbext_VBAMode Mode { get; }
        vbext_ProjectProtection Protection { get; }
        VBComponents VBComponents { get; }
    }

    public interface VBComponents : IEnumerable
    {
        int Count { get; }
        VBComponent Item(object index);
        VBComponent Add(vbext_ComponentType ComponentType);
        VBComponent Import(string FileName);
        void Remove(VBComponent VBComponent);
    }

    public interface VBComponent
    {
        string Name { get; set; }
        vbext_ComponentType Type { get; }
        CodeModule CodeModule { get; }
        object Designer { get; }
        Properties Properties { get; }
        void Activate();
        void Export(string FileName);
    }

    public interface Properties : IEnumerable
    {
        int Count { get; }
        Property Item(object index);
    }

    public interface Property
    {
        string Name { get; }
        object Value { get; set; }
    }

    public interface _CodeModule
    {
        string Name { get; }
        CodePane CodePane { get; }
        int CountOfLines { get; }
        int CountOfDeclarationLines { get; }
        string get_Lines(int StartLine, int Count);
        string this[int StartLine, int Count] { get; }
        void InsertLines(int Line, string String);
        void DeleteLines(int StartLine, int Count = 1);
        void ReplaceLine(int Line, string String);
        void AddFromString(string String);
        string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind);
        int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind);
        int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind);
        int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind);
    }

    public interface CodeModule : _CodeModule
    {
    }

    public interface CodePane
    {
        CodeModule CodeModule { get; }
        Window Window { get; }
        void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn);
        void SetSelection(int StartLine, int StartColumn, int EndLine, int EndColumn);
        void Show();
    }

    public interface CodePanes : IEnumerable
    {
        int Count { get; }
        CodePane Item(object index);
    }

    public interface Windows : IEnumerable
    {
        int Count { get; }
        Window Item(object index);
        Window CreateToolWindow(AddIn AddInInst, string ProgId, string Caption, string GuidPosition, ref object DocObj);
    }

    public interface Window
    {
        string Caption { get; }
        bool Visible { get; set; }
        vbext_WindowType Type { get; }
        int HWnd { get; }
        Window LinkedWindowFrame { get; }
        LinkedWindows LinkedWindows { get; }
        void Close();
        void SetFocus();
    }

    public interface LinkedWindows : IEnumerable
    {
        int Count { get; }
        void Add(Window Window);
        void Remove(Window Window);
    }

    public interface AddIn
    {
        string ProgId { get; }
        object Object { get; set; }
    }
}
