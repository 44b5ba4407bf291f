// Stand-in for the host's object model: the VBA editor itself, in memory. VBEClass is the editor:
// one project "VBAProject" with a standard module "Module1" open in the active code pane, its
// windows, and its command bars with the editor's own bars that the add-in uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace PelneLia.Interop.VBAExtensibility
{
    /// <summary>The editor. Build it with <c>new VBEClass()</c> and pass it to OnConnection.</summary>
    public class VBEClass : VBE
    {
        CodePaneClass activeCodePane;
        VBComponentClass selected;
        CommandBarButtonClass removeButton;

        public VBEClass(string documentName = "Book1")
        {
            VBProjectsList = new VBProjectsClass();
            WindowsList = new WindowsClass(this);
            CodePanesList = new CodePanesClass();
            MainWindow = new WindowClass(this, "Microsoft Visual Basic for Applications - " + documentName, vbext_WindowType.vbext_wt_MainWindow) { Visible = true };
            WindowsList.Items.Add(new WindowClass(this, "Project - VBAProject", vbext_WindowType.vbext_wt_ProjectWindow) { Visible = true });
            WindowsList.Items.Add(new WindowClass(this, "Properties", vbext_WindowType.vbext_wt_PropertyWindow) { Visible = true });
            WindowsList.Items.Add(new WindowClass(this, "Immediate", vbext_WindowType.vbext_wt_Immediate) { Visible = true });
            CommandBarsList = new CommandBarsClass(this);
            AddBuiltInBars();

            var project = new VBProjectClass(this, "VBAProject");
            VBProjectsList.Items.Add(project);
            ActiveVBProject = project;
            project.VBComponentsList.Add(vbext_ComponentType.vbext_ct_StdModule).CodeModule.CodePane.Show();
        }

        internal VBProjectsClass VBProjectsList { get; }
        internal WindowsClass WindowsList { get; }
        internal CodePanesClass CodePanesList { get; }
        public CommandBarsClass CommandBarsList { get; }

        public CodePane ActiveCodePane
        {
            get => activeCodePane;
            set => activeCodePane = (CodePaneClass)value;
        }

        public VBProject ActiveVBProject { get; set; }
        public Window ActiveWindow => activeCodePane?.Window ?? MainWindow;
        public CodePanes CodePanes => CodePanesList;
        public CommandBars CommandBars => CommandBarsList;
        public Window MainWindow { get; }
        public VBProjects VBProjects => VBProjectsList;
        public string Version => "7.01";
        public Windows Windows => WindowsList;

        /// <summary>The component chosen in the project window.</summary>
        public VBComponent SelectedVBComponent
        {
            get => selected;
            set
            {
                selected = (VBComponentClass)value;
                if (removeButton != null) removeButton.Caption = "&Remove " + (selected?.Name ?? "") + "...";
            }
        }

        /// <summary>
        /// The editor's own bars that the add-in reaches: the menu bar (Edit > Bookmarks), the
        /// Standard toolbar, and the context menus of the code, project, immediate and form windows
        /// (the project window's with its Import/Export/Remove items, and its Insert menu).
        /// </summary>
        void AddBuiltInBars()
        {
            var menuBar = (CommandBarClass)CommandBarsList.Add("Menu Bar", MsoBarPosition.msoBarMenuBar);
            menuBar.RowIndex = 1;
            menuBar.Visible = true;
            // Every top-level menu is made as an empty popup; only Edit gets items (Bookmarks,
            // below), whereas the editor's menus carry their full command lists.
            foreach (string caption in new[] { "&File", "&Edit", "&View", "&Insert", "F&ormat", "&Debug", "&Run", "&Tools", "&Add-Ins", "&Window", "&Help" })
                Popup(menuBar.Controls, caption);
            var bookmarks = Popup(((CommandBarPopup)menuBar.Controls["Edit"]).Controls, "Boo&kmarks");
            CommandBarButtonClass next = null, previous = null, clear = null;
            Action refresh = () => next.Enabled = previous.Enabled = clear.Enabled = AllModules().Any(m => m.Bookmarks.Count > 0);
            Button(bookmarks.Controls, "&Toggle Bookmark", () =>
            {
                if (activeCodePane == null) return;
                activeCodePane.GetSelection(out int line, out _, out _, out _);
                var marks = activeCodePane.Module.Bookmarks;
                if (!marks.Remove(line)) marks.Add(line);
                refresh();
            });
            next = Button(bookmarks.Controls, "&Next Bookmark", () => GoToBookmark(true));
            previous = Button(bookmarks.Controls, "&Previous Bookmark", () => GoToBookmark(false));
            clear = Button(bookmarks.Controls, "&Clear All Bookmarks", () =>
            {
                foreach (var m in AllModules()) m.Bookmarks.Clear();
                refresh();
            });
            refresh();

            // The Standard toolbar is left with no buttons, unlike the editor's, which holds its
            // usual commands.
            var standard = (CommandBarClass)CommandBarsList.Add("Standard", MsoBarPosition.msoBarTop);
            standard.Visible = true;

            // Only these popup bars exist here; the editor has many more command bars, and they
            // are absent from this collection.
            CommandBarsList.Add("Code Window", MsoBarPosition.msoBarPopup);
            CommandBarsList.Add("Immediate Window", MsoBarPosition.msoBarPopup);
            CommandBarsList.Add("MSForms", MsoBarPosition.msoBarPopup);
            CommandBarsList.Add("MSForms Control", MsoBarPosition.msoBarPopup);
            CommandBarsList.Add("MSForms Control Group", MsoBarPosition.msoBarPopup);
            CommandBarsList.Add("Project Window (Break)", MsoBarPosition.msoBarPopup);

            var project = CommandBarsList.Add("Project Window", MsoBarPosition.msoBarPopup);
            // Properties and Print get a null action, so clicking them does nothing here, where
            // the editor opens a dialog for each.
            Button(project.Controls, "VBAProject Prop&erties...", null);
            Button(project.Controls, "&Import File...", () =>
            {
                using (var dlg = new OpenFileDialog { Filter = "VB Files (*.frm;*.bas;*.cls)|*.frm;*.bas;*.cls" })
                    if (dlg.ShowDialog() == DialogResult.OK) ActiveVBProject.VBComponents.Import(dlg.FileName);
            });
            Button(project.Controls, "&Export File...", () =>
            {
                if (selected == null) return;
                using (var dlg = new SaveFileDialog { FileName = selected.Name + selected.Extension })
                    if (dlg.ShowDialog() == DialogResult.OK) selected.Export(dlg.FileName);
            });
            removeButton = Button(project.Controls, "&Remove Module1...", () =>
            {
                if (selected != null) selected.Project.VBComponents.Remove(selected);
            });
            Button(project.Controls, "&Print...", null);

            var insert = CommandBarsList.Add("Project Window Insert", MsoBarPosition.msoBarPopup);
            Button(insert.Controls, "&UserForm", () => ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_MSForm).Activate());
            Button(insert.Controls, "&Module", () => ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_StdModule).Activate());
            Button(insert.Controls, "&Class Module", () => ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_ClassModule).Activate());
        }

        static CommandBarPopupClass Popup(CommandBarControls controls, string caption)
        {
            var popup = (CommandBarPopupClass)controls.Add(MsoControlType.msoControlPopup);
            popup.Caption = caption;
            return popup;
        }

        static CommandBarButtonClass Button(CommandBarControls controls, string caption, Action action)
        {
            var button = (CommandBarButtonClass)controls.Add(MsoControlType.msoControlButton);
            button.Caption = caption;
            button.BuiltInAction = action;
            return button;
        }

        IEnumerable<CodeModuleClass> AllModules() =>
            VBProjectsList.Items.SelectMany(p => p.VBComponentsList.Items).Select(c => c.Module);

        /// <summary>Moves the active pane's selection to the next (or previous) bookmark, wrapping round.</summary>
        void GoToBookmark(bool forward)
        {
            if (activeCodePane == null) return;
            var marks = activeCodePane.Module.Bookmarks;
            if (marks.Count == 0) return;
            activeCodePane.GetSelection(out int line, out _, out _, out _);
            int target = forward ? marks.Where(m => m > line).DefaultIfEmpty(marks.Min).First()
                                 : marks.Where(m => m < line).DefaultIfEmpty(marks.Max).Last();
            activeCodePane.SetSelection(target, 1, target, 1);
        }

        internal void PaneClosed(CodePaneClass pane)
        {
            CodePanesList.Items.Remove(pane);
            if (activeCodePane == pane) activeCodePane = CodePanesList.Items.LastOrDefault();
        }
    }
}
