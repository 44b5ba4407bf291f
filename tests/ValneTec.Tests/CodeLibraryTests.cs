/*
 * These tests drive the add-in's code library through an Excel and VBE host. They cover the
 * shipped library's menu and snippet insertion, placeholder filling from the active workbook, and
 * the custom library's add-code, add-folder and editor dialogs. Each test opens a Host in a using
 * block. The custom-code tests first open a DefaultCustomCodes, so customcodes.xml is absent when
 * the add-in starts and is deleted again at the end. Forms that block the triggering call are
 * handled by Drive, which polls the open forms on WinForms timers while that call runs. Members of
 * the add-in are reached by name through host.Field and host.Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using ValneTec.Forms;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class CodeLibraryTests
    {
        /// <summary>
        /// Caption of the command bar that host.Control searches for the custom-code controls.
        /// </summary>
        const string CustomBar = "ValneTec - Custom Code Library";

        /// <summary>
        /// Removes customcodes.xml from the custom-code folder the settings name, so the add-in starts
        /// from its default library, and removes it again afterwards.
        /// </summary>
        sealed class DefaultCustomCodes : IDisposable
        {
            /// <summary>
            /// Full path of customcodes.xml; Xml reads this path and Dispose deletes it.
            /// </summary>
            public readonly string Path;
            public DefaultCustomCodes()
            {
                // The settings file is read only if it exists. A null deserialization result, or
                // an empty folder, falls back to the writable custom-code folder.
                string dir = File.Exists(Setting.Path) ? XmlServices.DeSerialize<Setting>(Setting.Path)?.CustomCodeFolder : null;
                Path = System.IO.Path.Combine(string.IsNullOrEmpty(dir) ? StringUtils.GetCustomCodeWritableFolder() : dir, "customcodes.xml");
                // The usings open this object before the Host, so the file is already gone when
                // the add-in loads its library.
                File.Delete(Path);
            }
            /// <summary>
            /// Read again on each access, so an assertion sees the latest write; it throws if the
            /// add-in has not written the file yet.
            /// </summary>
            public string Xml => File.ReadAllText(Path);
            public void Dispose() => File.Delete(Path);
        }

        /// <summary>
        /// Searches all nested children and takes the first match. A missing name throws
        /// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

        /// <summary>
        /// Captions are compared after Trim. Null means no item matches, which later asserts use to
        /// prove that an item is gone.
        /// </summary>
        static CommandBarControl Item(CommandBarPopup popup, string caption) =>
            popup.Controls.Cast<CommandBarControl>().FirstOrDefault(c => c.Caption.Trim() == caption);

        /// <summary>
        /// Runs the action; once a form of type T shows, drive gets it (once). Message boxes opened
        /// meanwhile are answered Yes (or OK) and their texts returned.
        /// </summary>
        static System.Collections.Generic.List<string> Drive<T>(Action action, Action<T> drive) where T : Form
        {
            // Message box texts, in the order the timer answered them.
            var seen = new System.Collections.Generic.List<string>();
            // An exception thrown inside a timer tick would not reach the caller, so it is kept
            // here and rethrown once action returns.
            Exception failure = null;
            // Timers tick on the UI thread, so both fire only while action pumps messages, for
            // example inside a ShowDialog loop. This needs the dialog to block action until it
            // closes.
            var boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                // ToList takes a snapshot because clicking a button closes the form and changes
                // OpenForms during the loop.
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form counts as a message box only if its type has a non-public instance
                    // field named msgbox_text. Other forms, and hidden ones, are skipped.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null || !f.Visible) continue;
                    seen.Add((string)text.GetValue(f));
                    // A Yes button is preferred; otherwise the first button in Controls order is
                    // clicked, such as the only OK button. A form with no buttons makes First
                    // throw.
                    var buttons = f.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.DialogResult == DialogResult.Yes) ?? buttons.First()).PerformClick();
                }
            };
            // Every 100 ms, looks for the first visible form of type T.
            var driver = new Timer { Interval = 100 };
            driver.Tick += (s, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped before drive runs, so drive gets the form only once, even if drive pumps
                // messages itself or the form stays open.
                driver.Stop();
                // On failure the form is closed, so its modal loop ends, action can return, and
                // the exception is rethrown below.
                try { drive(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            // Both timers start before action, because action does not return until the dialog it
            // opens has closed.
            boxes.Start();
            driver.Start();
            try { action(); }
            finally { boxes.Stop(); driver.Stop(); }
            // When drive failed, the collected message texts are not returned.
            if (failure != null) throw failure;
            return seen;
        }

        /// <summary>
        /// The Ifs button's Tag must be IfsFolder in square brackets. The menu built from that
        /// folder must list three snippets in order, and the first one is inserted at the cursor.
        /// </summary>
        [Fact]
        public void ALibraryMenuIsBuiltFromTheShippedDataAndALeafInsertsItsSnippetAtTheCursor()
        {
            using (var host = new Host())
            {
                string folder = host.Field<string>("IfsFolder");
                Assert.Equal("[" + folder + "]", host.Field<CommandBarButton>("_buttonMenuIfs").Tag);

                // What _buttonMenuCodeLibs_Click does with the button's folder once the check passed.
                var menu = new ContextMenuStrip();
                host.Call("SetRecurceMenuButton", menu, folder, null);
                // Compared as a sequence, so the order of the items matters.
                Assert.Equal(new[] { "If Then", "If Then Else", "Select Case" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

                // The code is set with \n, but the assertions expect \r\n, so the module returns
                // CRLF line breaks.
                host.Code = "Sub A()\n\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 2, 1);
                ((ToolStripMenuItem)menu.Items[0]).PerformClick();
                Assert.Equal("Sub A()\r\nIf x > 0 Then\r\n    Debug.Print \"positive\"\r\nEnd If\r\n\r\nEnd Sub", host.Code.TrimEnd());

                // A snippet declaring a variable the procedure already has loses that declaration alone.
                host.Code = "Sub B()\n    Dim i\n\nEnd Sub\n";
                host.Pane.SetSelection(3, 1, 3, 1);
                // InsertLine is called directly with a text, without going through a menu.
                host.Call("InsertLine", host.Pane, "Dim i\r\nFor i = 1 To 3\r\nNext i\r\n");
                // Only the snippet's "Dim i" is dropped. The loop lines take the four-space indent
                // of the existing Dim line.
                Assert.Equal("Sub B()\r\n    Dim i\r\n    For i = 1 To 3\r\n    Next i\r\n\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void ASnippetsPlaceholdersAreFilledWithTheActiveWorkbookSheetAndSelection()
        {
            using (var host = new Host())
            {
                Worksheet ws = host.Book.Sheets["Sheet1"];
                // The selection B2:C3 appears in the snippets as the absolute address $B$2:$C$3.
                host.Excel.Selection = ws.get_Range("B2:C3");
                host.Code = "Sub A()\n\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 2, 1);

                // What _myButton_Click runs for a library file once the check passed.
                string text = (string)host.Call("PlaceholderReplace", Path.Combine(host.Field<string>("ChecksFolder"), "Range Is Empty"));
                host.Call("InsertLine", host.Pane, text);
                Assert.Contains("If WorksheetFunction.CountA(Range(\"$B$2:$C$3\")) = 0 Then", host.Code);

                // With replacement enabled, a "Current ..." snippet becomes the declared variables.
                RegEdit.SetEnable_RPLC("True");
                string loop;
                try
                {
                    text = (string)host.Call("PlaceholderReplace", Path.Combine(host.Field<string>("ObjectsFolder"), "Current WB WS Rng"));
                    // Any other snippet keeps its own text, in its own case, after them.
                    loop = (string)host.Call("PlaceholderReplace", Path.Combine(host.Field<string>("ForsLoopsFolder2"), "Loop Through Cells"));
                }
                finally { RegEdit.SetEnable_RPLC("false"); }
                // Book1 and Sheet1 come from the host workbook. Splitting with
                // StringSplitOptions.None keeps the trailing empty element, which shows that the
                // text ends with a newline.
                Assert.Equal(new[] { "Dim wb As Workbook", "Dim ws As Worksheet", "Dim rng As Range", "Set wb = Workbooks(\"Book1\")",
                    "Set ws = wb.Worksheets(\"Sheet1\")", "Set rng = ws.Range(\"$B$2:$C$3\")", "" }, text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                // "Dim rng As Range" directly precedes the loop, so the declarations come first
                // and the loop runs over rng.
                Assert.EndsWith("Dim rng As Range\r\nFor Each rng In rng.Cells\r\n    Debug.Print rng.Value\r\nNext rng", loop);
            }
        }

        [Fact]
        public void AddCodeSavesTheSelectedLinesAndTheCustomToolbarInsertsThemElsewhere()
        {
            using (var folder = new DefaultCustomCodes())
            using (var host = new Host())
            {
                host.Code = "Sub A()\nMsgBox \"hi\"\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 2, 12);
                var popup = (CommandBarPopup)host.Control(CustomBar, "Custom Code");
                // The dialog stays open after Execute returns, so it is not modal and is filled
                // directly rather than through Drive.
                Item(popup, "Add Code").Execute();

                var dlg = host.Field<FrmCustomCode>("dlgCustomCode");
                Assert.True(dlg.Visible);
                // The selected text is copied into the dialog with a newline appended.
                Assert.Equal("MsgBox \"hi\"" + Environment.NewLine, Ctl<TextBox>(dlg, "txtCode").Text);
                Ctl<TextBox>(dlg, "txtMenu").Text = "Greet";
                Ctl<Button>(dlg, "btnOK").PerformClick();
                // Gives the add-in time to write the file before it is read.
                Wait(1500);
                Assert.Contains("menu=\"Greet\"", folder.Xml);

                // The rebuilt menu holds the new code; what _myCustomButton_Click runs once the check passed.
                popup = (CommandBarPopup)host.Control(CustomBar, "Custom Code");
                CommandBarControl greet = Item(popup, "Greet");
                host.Code = "Sub B()\n\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 2, 1);
                // The menu item's Tag is the id of the code's node in customCodeXml. InnerText is
                // the stored code that the item inserts.
                string text = XmlUtils.GetNodeById(host.Field<CustomCodeXML>("customCodeXml").Root, greet.Tag).InnerText;
                host.Call("InsertLine", host.Pane, text);
                // The stored code had no indent; here it goes in with four spaces inside Sub B.
                Assert.Equal("Sub B()\r\n    MsgBox \"hi\"\r\n\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void AddCodeRefusesAnEmptySelectionAndATakenName()
        {
            using (new DefaultCustomCodes())
            using (var host = new Host())
            {
                host.Code = "Sub A()\n\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 2, 1);
                Item((CommandBarPopup)host.Control(CustomBar, "Custom Code"), "Add Code").Execute();
                var dlg = host.Field<FrmCustomCode>("dlgCustomCode");
                Ctl<TextBox>(dlg, "txtMenu").Text = "Greet";
                // The selection was empty, so txtCode is empty and OK raises only the
                // Code_is_empty box.
                Assert.Equal(new[] { Properties.Resources.Code_is_empty }, Host.Answer(() => Ctl<Button>(dlg, "btnOK").PerformClick()));

                Ctl<TextBox>(dlg, "txtCode").Text = "Beep";
                // Example already exists in the default library (the editor test finds it as the
                // first leaf), so this name is refused.
                Ctl<TextBox>(dlg, "txtMenu").Text = "Example";
                Assert.Equal(new[] { Properties.Resources.Already_Exists }, Host.Answer(() => Ctl<Button>(dlg, "btnOK").PerformClick()));
                Assert.True(dlg.Visible);
                // Save stays false after a refusal. Cancel then closes the dialog.
                Assert.False(dlg.Save);
                Ctl<Button>(dlg, "btnCancel").PerformClick();
            }
        }

        [Fact]
        public void AddFolderAddsAFolderMenuAndRefusesATakenName()
        {
            using (var folder = new DefaultCustomCodes())
            using (var host = new Host())
            {
                CommandBarControl add = host.Control(CustomBar, "Add Folder");
                // Execute returns only once FrmCustomFolder has closed, so the form is filled from
                // Drive's timer.
                Drive<FrmCustomFolder>(() => add.Execute(), f =>
                {
                    Ctl<TextBox>(f, "txtMenu").Text = "Tools";
                    Ctl<Button>(f, "btnOK").PerformClick();
                });
                Wait(1500);
                Assert.Contains("menu=\"Tools\"", folder.Xml);
                // The new folder appears as its own control on the custom bar.
                Assert.NotNull(host.Control(CustomBar, "Tools"));

                // The second OK shows the refusal box inside the click. Drive answers that box and
                // records its text, and the form is still visible afterwards.
                var answers = Drive<FrmCustomFolder>(() => add.Execute(), f =>
                {
                    Ctl<TextBox>(f, "txtMenu").Text = "Tools";
                    Ctl<Button>(f, "btnOK").PerformClick();
                    Assert.True(f.Visible);
                    Ctl<Button>(f, "btnCancel").PerformClick();
                });
                Assert.Equal(new[] { string.Format(Properties.Resources.The_folder_name_0_already_exis, "Tools") }, answers);
            }
        }

        [Fact]
        public void TheEditorRenamesAndDeletesACodeAndTheFileFollows()
        {
            using (var codes = new DefaultCustomCodes())
            using (var host = new Host())
            {
                // A click on a tree node, as the user's.
                Action<TreeView, TreeNode> click = (tree, node) =>
                {
                    // OnMouseClick is protected, so it is invoked by reflection. The point lies 2
                    // px inside node.Bounds and halfway down, so any hit test finds this node.
                    tree.SelectedNode = node;
                    var r = node.Bounds;
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + r.Height / 2, 0) });
                };

                var answers = Drive<FrmEditCustomCode>(() => host.Control(CustomBar, "Edit").Execute(), f =>
                {
                    var tree = Ctl<TreeView>(f, "trwFileExplorer");
                    // Root, then first folder, then first code: the Example code from the default
                    // library.
                    TreeNode example = tree.Nodes[0].Nodes[0].Nodes[0];
                    Assert.Equal("Example", example.Text);
                    click(tree, example);
                    example.ContextMenuStrip.Items["miRenameFile"].PerformClick();
                    // While the label is being edited, the TreeView hosts a TextBox child. Setting
                    // its Text and calling EndEdit(false) commits the new name, because false
                    // means do not cancel.
                    tree.Controls.OfType<TextBox>().Single().Text = "Sample";
                    example.EndEdit(false);
                    // The file is rewritten during EndEdit itself, with no wait needed.
                    Assert.Contains("menu=\"Sample\"", codes.Xml);

                    click(tree, example);
                    // Deleting asks for confirmation. Drive's message box timer answers Yes, and
                    // the question text is returned below.
                    example.ContextMenuStrip.Items["miDeleteFile"].PerformClick();
                    Assert.Empty(tree.Nodes[0].Nodes[0].Nodes);
                    Ctl<Button>(f, "btnClose").PerformClick();
                });
                Assert.Equal(new[] { Properties.Resources.Are_you_sure_you_want_to_delet }, answers);
                // After the deletion, no Code element remains in the file.
                Assert.DoesNotContain("<Code", codes.Xml);

                // Waits before reading the rebuilt popup; neither the old name nor the new one is
                // left in it.
                Wait(1500);
                var popup = (CommandBarPopup)host.Control(CustomBar, "Custom Code");
                Assert.Null(Item(popup, "Sample"));
                Assert.Null(Item(popup, "Example"));
            }
        }
    }
}
