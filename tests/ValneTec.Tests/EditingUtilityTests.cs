/*
 * These tests cover the editing tools on the add-in's VBE toolbar: comment toggling, line
 * numbering, procedure sorting, auto indent, blank-line trimming, export and import, cursor
 * history, bookmarks and window closing. Buttons are fetched from the add-in's fields by name and
 * executed. Commands that need activation run inside Activated, which sets bActivated to true and
 * back to false. Modal dialogs are answered by Modal's timer, which hands each new modal form once
 * to a callback; Choose builds such a callback for file and folder pickers. Code is set with \n
 * line breaks and read back with \r\n.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class EditingUtilityTests
    {
        /// <summary>
        /// Runs of blank lines, plus lines indented too little or too much. AutoIndent and the
        /// blank-line test both start from this text.
        /// </summary>
        const string Messy = "Option Explicit\n\n\n\nSub A()\nx = 1\n\n\n  If x Then\ny = 2\n      End If\nEnd Sub\n\n\nFunction B()\n        B = 1\nEnd Function\n";

        static CommandBarButton Button(Host host, string field) => host.Field<CommandBarButton>(field);

        static void Selection(Host host, out int line, out int col)
        {
            // Only the start line and column are read; the end position is discarded.
            host.Pane.GetSelection(out line, out col, out _, out _);
        }

        /// <summary>Runs the action as it runs once the licence check has passed (past IsInvalid).</summary>
        static void Activated(Host host, Action action)
        {
            // bActivated is a non-public instance field of Connect. It is restored to false even
            // when action throws.
            FieldInfo activated = typeof(Connect).GetField("bActivated", BindingFlags.Instance | BindingFlags.NonPublic);
            activated.SetValue(host.Connect, true);
            try { action(); }
            finally { activated.SetValue(host.Connect, false); }
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed to answer, which closes it (a failing
        /// answer closes it and fails the test).
        /// </summary>
        static void Modal(Action action, Action<Form> answer)
        {
            // HashSet.Add returns false for a form already handed over. The Where filter therefore
            // passes each modal form to answer only once, even if it is still open on the next
            // tick.
            var handled = new HashSet<Form>();
            Exception failed = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms are considered. ToList takes a snapshot first, because answer
                // closes forms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                {
                    try { answer(f); }
                    catch (Exception ex) { failed = failed ?? ex; f.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            if (failed != null) throw failed;
        }

        /// <summary>Answers a file or folder dialog with the given path and its OK (Open) button.</summary>
        static Action<Form> Choose(string path) => f =>
        {
            // A TreeView child marks a folder dialog, whose SelectedPath is set by reflection on
            // the tree's own type. Otherwise the first empty combo box of a file dialog takes the
            // path.
            Control tree = f.Controls.OfType<TreeView>().FirstOrDefault();
            if (tree != null) tree.GetType().GetProperty("SelectedPath").SetValue(tree, path);
            else f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
            f.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open").PerformClick();
        };

        [Fact]
        public void CommentTogglesTheSelectedLinesAndTheRightClickItemsAddAndRemove()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\n    x = 1\n\n    y = 2\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 4, 1);
                Button(host, "_buttonComment").Execute();
                Assert.Equal("Sub A()\r\n'    x = 1\r\n\r\n'    y = 2\r\nEnd Sub", host.Code.TrimEnd());
                Button(host, "_buttonComment").Execute();
                Assert.Equal("Sub A()\r\n    x = 1\r\n\r\n    y = 2\r\nEnd Sub", host.Code.TrimEnd());

                // The right-click items act on the cursor line alone.
                host.Pane.SetSelection(2, 1, 2, 1);
                Button(host, "_buttonRComment").Execute();
                Assert.StartsWith("Sub A()\r\n'    x = 1\r\n", host.Code);
                Button(host, "_buttonRUnComment").Execute();
                Assert.StartsWith("Sub A()\r\n    x = 1\r\n", host.Code);
            }
        }

        [Fact]
        public void LineNumbersAreAddedAndRemovedAgainSkippingContinuationsAndTheLinesThatCannotCarryOne()
        {
            using (var host = new Host())
            {
                string code = "Sub A()\n    On Error GoTo 100\n    Select Case x\n        Case 1\n            y = 1 + _\n                2\n        Case Else\n    End Select\n" +
                    "#If VBA7 Then\n    z = 3\n#End If\n    Exit Sub\n100:\n    MsgBox \"e\"\nEnd Sub";
                host.Code = code;
                Activated(host, () => Button(host, "_buttonLineNumbers").Execute());
                Assert.Equal("Sub A()\r\n2:     On Error GoTo 100\r\n3:     Select Case x\r\n           Case 1\r\n5:             y = 1 + _\r\n                2\r\n" +
                    "           Case Else\r\n8:     End Select\r\n   #If VBA7 Then\r\n10:     z = 3\r\n    #End If\r\n12:     Exit Sub\r\n100:\r\n14:     MsgBox \"e\"\r\nEnd Sub", host.Code);
                // A second run restores the original exactly, including the padding added to
                // unnumbered lines.
                Activated(host, () => Button(host, "_buttonLineNumbers").Execute());
                Assert.Equal(code.Replace("\n", "\r\n"), host.Code);
            }
        }

        [Fact]
        public void SortPutsTheProceduresInTheChosenOrder()
        {
            using (var host = new Host())
            {
                string code = "Option Explicit\n\nSub Zed()\n    z = 1\nEnd Sub\n\nSub Alpha()\n    a = 1\nEnd Sub\n";
                host.Code = code;
                // The dialog is cancelled, and the code stays unchanged.
                Activated(host, () => Modal(() => Button(host, "_buttonSortCode").Execute(), f => Get<Button>(f, "btnCancel").PerformClick()));
                Assert.Equal(code.Replace("\n", "\r\n"), host.Code);
                Activated(host, () => Modal(() => Button(host, "_buttonSortCode").Execute(), f =>
                {
                    var list = Get<ListView>(f, "lvCodeElement");
                    // The list shows the procedures in module order. Moving Alpha up and pressing
                    // OK rewrites them in that order, with Option Explicit kept at the top.
                    Assert.Equal(new[] { "Zed", "Alpha" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    list.Items[1].Selected = true;
                    Get<Button>(f, "btnMoveUp").PerformClick();
                    Get<Button>(f, "btnOK").PerformClick();
                }));
                Assert.Equal("Option Explicit\r\n\r\nSub Alpha()\r\n    a = 1\r\nEnd Sub\r\n\r\nSub Zed()\r\n    z = 1\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void SortWithNoModuleOpenFailsOnTheMissingPane()
        {
            using (var host = new Host())
            {
                // Closing the only code window leaves host.Pane null. The sort command then lets a
                // NullReferenceException escape from Execute.
                host.Pane.Window.Close();
                Assert.Null(host.Pane);
                Activated(host, () => Assert.Throws<NullReferenceException>(() => Button(host, "_buttonSortCode").Execute()));
            }
        }

        [Fact]
        public void AutoIndentReindentsTheModule()
        {
            using (var host = new Host())
            {
                host.Code = Messy;
                Button(host, "_buttonAutoIndent").Execute();
                // Each level adds four spaces. Blank lines inside a procedure get the body indent,
                // and blank lines outside one stay empty.
                Assert.Equal("Option Explicit\r\n\r\n\r\n\r\nSub A()\r\n    x = 1\r\n    \r\n    \r\n    If x Then\r\n        y = 2\r\n    End If\r\nEnd Sub\r\n\r\n\r\nFunction B()\r\n    B = 1\r\nEnd Function", host.Code.TrimEnd());

                // Each continued statement aligns to its own first line, also right after another one.
                host.Code = "Sub A()\nx = aa _\n+ b\nyyyy = c _\n+ d\nEnd Sub\n";
                Button(host, "_buttonAutoIndent").Execute();
                // A continuation starts under the "=" of its first line. In "    x = aa _" the "="
                // is at column 7, so "+ b" gets 6 spaces; in "    yyyy = c _" it is at column 10,
                // so "+ d" gets 9 spaces.
                Assert.Equal("Sub A()\r\n    x = aa _\r\n      + b\r\n    yyyy = c _\r\n         + d\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void ExcessBlankLinesShrinkToOneInTheModuleAndInAllModules()
        {
            using (var host = new Host())
            {
                host.Code = Messy;
                // Called directly, without activation. Runs of blank lines shrink to one, and
                // indentation is left as it was.
                host.Call("RemoveExcessLineBreaksClick");
                Assert.Equal("Option Explicit\r\n\r\nSub A()\r\nx = 1\r\n\r\n  If x Then\r\ny = 2\r\n      End If\r\nEnd Sub\r\n\r\nFunction B()\r\n        B = 1\r\nEnd Function", host.Code.TrimEnd());

                VBComponent cls = host.Vbe.ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_ClassModule);
                cls.CodeModule.AddFromString("Dim a\n\n\n\nDim b");
                host.Code = "Dim c\n\n\nDim d";
                // Trims every module: the new class module and the active module alike.
                Activated(host, () => Button(host, "_buttonRemoveExcessLineBreaksForAllCodeModules").Execute());
                Assert.Equal("Dim a\r\n\r\nDim b", cls.CodeModule.get_Lines(1, cls.CodeModule.CountOfLines));
                Assert.Equal("Dim c\r\n\r\nDim d", host.Code);
            }
        }

        [Fact]
        public void ExportWritesEachModuleToTheFolderAndImportBringsOneBack()
        {
            using (var host = new Host())
            {
                // A new, uniquely named folder on the Desktop, deleted with its contents in the
                // finally block.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "export-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    host.Code = "Sub A()\nEnd Sub";
                    Modal(() => host.Call("ExportFiles"), Choose(folder));
                    var names = Directory.GetFiles(folder).Select(Path.GetFileName).ToList();
                    // Each file name has a 14-digit, underscore-terminated prefix of 15
                    // characters. Substring(15) strips it, leaving one file per component of the
                    // project.
                    Assert.Equal(new[] { "Module1.bas", "Sheet1.cls", "Sheet2.cls", "ThisWorkbook.cls" }, names.Select(n => n.Substring(15)).OrderBy(n => n));
                    Assert.All(names, n => Assert.Matches(@"^\d{14}_", n));

                    host.Vbe.ActiveVBProject.VBComponents.Remove(host.Vbe.ActiveVBProject.VBComponents.Item("Module1"));
                    // Module1 is removed first, then imported back from the one exported file
                    // whose name ends in _Module1.bas.
                    Modal(() => host.Call("ImportFiles"), Choose(Directory.GetFiles(folder, "*_Module1.bas").Single()));
                    CodeModule module = host.Vbe.ActiveVBProject.VBComponents.Item("Module1").CodeModule;
                    Assert.Equal("Sub A()\r\nEnd Sub", module.get_Lines(1, module.CountOfLines));
                }
                finally { Directory.Delete(folder, true); }
            }
        }

        [Fact]
        public void BackAndForwardReturnToTheRecordedCursorPositions()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\n    x = 1\n    y = 2\nEnd Sub";
                // The tier is Trial only for this test and is reset to Nothing afterwards.
                LicenseInfo.CurrentTier = Tiers.Trial;
                try
                {
                    Activated(host, () =>
                    {
                        foreach (int line in new[] { 1, 3 })
                        {
                            host.Pane.SetSelection(line, 5, line, 5);
                            host.Call("MonitorCodePane", null, EventArgs.Empty);
                            Application.DoEvents();
                        }
                        Assert.True(Button(host, "_buttonBack").Enabled);
                        Button(host, "_buttonBack").Execute();
                        Selection(host, out int back, out _);
                        Assert.Equal(1, back);
                        Assert.True(Button(host, "_buttonForward").Enabled);
                        Button(host, "_buttonForward").Execute();
                        Selection(host, out int forward, out _);
                        Assert.Equal(3, forward);
                    });
                }
                finally { LicenseInfo.CurrentTier = Tiers.Nothing; }
            }
        }

        [Fact]
        public void BookmarksToggleAndMoveThroughTheEditorsOwnCommands()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\n    x = 1\n    y = 2\nEnd Sub";
                // The module's bookmark list, read again after each command.
                var marks = ((CodeModuleClass)host.Pane.CodeModule).Bookmarks;
                Activated(host, () =>
                {
                    host.Pane.SetSelection(2, 1, 2, 1);
                    Button(host, "_buttonToggleBookmark").Execute();
                    Assert.Equal(new[] { 2 }, marks);
                    host.Pane.SetSelection(4, 1, 4, 1);
                    Button(host, "_buttonNextBookmark").Execute();
                    Selection(host, out int line, out _);
                    Assert.Equal(2, line);
                    // Toggling again on the bookmarked line removes the bookmark.
                    Button(host, "_buttonToggleBookmark").Execute();
                    Assert.Empty(marks);
                });
            }
        }

        [Fact]
        public void CloseAllWindowsSparesTheActiveOneOnlyWhenAsked()
        {
            using (var host = new Host())
            {
                CodePane module = host.Pane;
                host.Vbe.ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_ClassModule).Activate();
                CodePane cls = host.Pane;
                // Only the active class pane stays visible. Closing all windows then leaves no
                // code panes, and host.Pane becomes null.
                Button(host, "_buttonCloseAllWindowsExceptActive").Execute();
                Assert.False(module.Window.Visible);
                Assert.True(cls.Window.Visible);
                Button(host, "_buttonCloseAllWindows").Execute();
                Assert.False(cls.Window.Visible);
                Assert.Equal(0, host.Vbe.CodePanes.Count);
                Assert.Null(host.Pane);
            }
        }
    }
}
