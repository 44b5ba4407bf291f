/*
 * Drives the loop builder dialog and the New Custom Builder toolbar in a hosted Excel and checks
 * the VBA each path writes. Most tests go through Start, which fills Sheet1!A1:A5, puts an empty
 * Sub A in the code pane and fires the warm-up tick. After that, LoopsClick shows the dialog held
 * in the dlgLoop field. Each test then sets that dialog's controls and index properties, places
 * the cursor with Pane.SetSelection and presses an insert button, so the selection has to be set
 * before the click. One test skips Start to see what happens before the tick.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using ValneTec.Forms;
using ValneTec.UserCtrl;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class LoopBuilderTests
    {
        /// <summary>The add-in started in Excel, with values in Sheet1!A1:A5 and the loop dialog warmed up as its timer does.</summary>
        static Host Start()
        {
            var host = new Host();
            Worksheet ws = host.Book.Sheets["Sheet1"];
            // Five numbers fill A1:A5, and the first test expects the dialog to propose this
            // block: A1 as the start cell and A5 as the end cell.
            for (int i = 1; i <= 5; i++) ws.Cells[i, 1].Value = i;
            host.Code = "Sub A()\nEnd Sub\n";
            // Without this tick, LoopsClick creates no dialog, as the second test shows, so it
            // must come before any LoopsClick.
            host.Call("Timer1_Tick", null, EventArgs.Empty);
            return host;
        }

        [Fact]
        public void LoopsInsertsACellLoopWithOneCriterionAndOneActionAtTheCursor()
        {
            using (var host = Start())
            {
                host.Call("LoopsClick");
                FrmLoops dlg = host.Field<FrmLoops>("dlgLoop");
                Assert.True(dlg.Visible);
                // Both range boxes are filled from the data block: the start box gets its first
                // cell and the end combo gets its last.
                Assert.Equal("A1", Get<TextBox>(dlg, "txtRange").Text);
                Assert.Equal("A5", Get<ComboBox>(dlg, "cbxEndCell").Text);

                // Ticking the box turns criterion 1 on, and the value "3" below becomes the test
                // Cell.Value = 3 in the generated If.
                Get<CheckBox>(dlg, "chkDefineCriteria").Checked = true;
                dlg.ValueOfCriteria = "3";
                // The action index is cast from the cell-action enum; here ClearContents becomes
                // the line Cell.ClearContents inside the If.
                dlg.IndexOfAction = (int)Enum_Actions_Cell.ClearContents;
                host.Pane.SetSelection(2, 1, 2, 1);
                Get<Button>(dlg, "btnInsert2").PerformClick();

                // Criteria 2 and 3 are off until their boxes are ticked, so only criterion 1 is tested.
                Assert.Equal(string.Join("\r\n", "Sub A()",
                    "    Dim Cell As Range, ws As Worksheet, rngLoop As Range",
                    "    Set ws = ActiveSheet",
                    "    Set rngLoop = ws.Range(\"A1:A5\")",
                    "    ",
                    "    For Each Cell In rngLoop",
                    "        If Cell.Value = 3 Then",
                    "            Cell.ClearContents",
                    "        End If",
                    "    Next Cell",
                    "End Sub"), host.Code.TrimEnd());
            }
        }

        [Fact]
        public void LoopsWaitsForTheWarmUpAndFlagsAStartThatIsNoCell()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\nEnd Sub\n";
                host.Call("LoopsClick");
                // Before the warm-up tick, LoopsClick leaves dlgLoop unset instead of opening a
                // dialog.
                Assert.Null(host.Field<FrmLoops>("dlgLoop"));

                host.Call("Timer1_Tick", null, EventArgs.Empty);
                host.Call("LoopsClick");
                FrmLoops dlg = host.Field<FrmLoops>("dlgLoop");
                TextBox start = Get<TextBox>(dlg, "txtRange");
                // Clearing the start box shows the warning at once, with no button pressed.
                start.Text = "";
                Label warning = Get<Label>(dlg, "lblWarning");
                Assert.True(warning.Visible);
                Assert.Equal("Entry must be a cell", warning.Text);
                // A valid address such as B2 hides the warning again.
                start.Text = "B2";
                Assert.False(warning.Visible);
            }
        }

        [Fact]
        public void LoopsAppendsTheSaveSheetMacroASaveActionCallsOnlyOnce()
        {
            using (var host = Start())
            {
                host.Code = "Sub A()\nEnd Sub\nSub B()\nEnd Sub\n";
                host.Call("LoopsClick");
                FrmLoops dlg = host.Field<FrmLoops>("dlgLoop");
                // A sheet loop with the save-as-PDF action makes the generated code call
                // SaveSheet, whose function also has to be added to the module.
                dlg.IndexOfLoop = (int)Enum_Loops.Sheets;
                dlg.IndexOfAction = (int)Enum_Actions_Sheet.SaveAsPDF;
                // Into Sub B, then into Sub A: the second insert finds SaveSheet already there.
                foreach (int line in new[] { 4, 2 })
                {
                    // Each pass moves the cursor first, so the second insert goes into Sub A and
                    // not after the first block.
                    host.Pane.SetSelection(line, 1, line, 1);
                    Get<Button>(dlg, "btnInsert1").PerformClick();
                }

                string code = host.Code;
                Assert.Contains("Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")", code);
                // Splitting on the function header gives one piece more than the number of
                // headers, so after the first piece is skipped exactly one remains when the helper
                // was added only once.
                Assert.Single(code.Split(new[] { "Function SaveSheet(ws As Worksheet, strPath As String, strExt As String) As String" }, StringSplitOptions.None).Skip(1));
                // The helper is appended at the very end, after both Subs.
                Assert.EndsWith("    SaveSheet = strFile\r\nEnd Function", code.TrimEnd());
                // Only the save helper is appended for this action; no mail routine comes with it.
                Assert.DoesNotContain("Send_Email", code);
            }
        }

        [Fact]
        public void EachLoopActionShowsTheInputsItsCodeReads()
        {
            using (var host = Start())
            {
                host.Call("LoopsClick");
                FrmLoops dlg = host.Field<FrmLoops>("dlgLoop");
                // loopAction1 is the control that holds the action's input fields; the layout and
                // the offset boxes below are read from it.
                LoopAction action = Get<LoopAction>(dlg, "loopAction1");

                // Copy and paste read the start range, its sheet and the paste type.
                dlg.IndexOfAction = (int)Enum_Actions_Cell.CopyPaste;
                // The start range defaults to A1 on Sheet1, the sheet that Start filled.
                Assert.Contains("Set rngStart = Worksheets(\"Sheet1\").Range(\"A1\")", dlg.GeneratedCode);
                Assert.Contains("rngStart.PasteSpecial xlPasteAll", dlg.GeneratedCode);
                // A style is one of the workbook's styles; a highlight's colour comes from the colour picker.
                dlg.IndexOfAction = (int)Enum_Actions_Cell.Style;
                // With no style picked, the first offered is "Normal".
                Assert.Contains(".Style = \"Normal\"", dlg.GeneratedCode);
                dlg.IndexOfAction = (int)Enum_Actions_Cell.Highlight;
                // Only the layout is checked: a nonzero width at column index 10 means the picker
                // column is opened when Highlight is chosen.
                Assert.True(Get<TableLayoutPanel>(action, "tblMain").ColumnStyles[10].Width > 0); // the colour column

                // An external link's find and replace changes the links the loop fetched.
                dlg.IndexOfLoop = (int)Enum_Loops.ExternalLinks;
                // An external-links loop collects the links into the array ar, which the action
                // walks with i.
                dlg.IndexOfAction = (int)Enum_Actions_ExternalLinks.FindAndReplace;
                // For this action, the row and column offset boxes carry the text to find and the
                // text to put in its place.
                Get<TextBox>(action, "txtRowOffset").Text = "old";
                Get<TextBox>(action, "txtColOffset").Text = "new";
                Assert.Contains("ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), \"old\", \"new\")", dlg.GeneratedCode);
            }
        }

        [Fact]
        public void NewCustomBuilderMenuOpensTheBuilderItNamesPreset()
        {
            using (var host = Start())
            {
                CommandBar bar = host.Toolbar("ValneTec - New Custom Builder");
                // The menu has four entries, in this order, read from the toolbar's controls by
                // caption.
                Assert.Equal(new[] { "Loops", "Copy Paste", "Files", "Select Box" },
                    bar.Controls.Cast<CommandBarControl>().Select(c => c.Caption));
                // The top button is behind the licence check.
                Assert.Equal(new[] { "Please activate to unlock full features." },
                    Host.Answer(() => host.Control("ValneTec - New Custom Builder", "Loops").Execute()));

                // What the button does once the check passed: the menu of its XML element.
                var menu = new ContextMenuStrip();
                // Builds the submenu for the "loops" entry into the given strip, which is the menu
                // a click on the button would show.
                host.Call("AddNewCustomSubMenuRecure", null, menu, "loops", "menu");
                ToolStripMenuItem rows = menu.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "Rows");
                // Each item's Tag names a preset; this one is a row loop that deletes blank rows,
                // as the asserts below check.
                rows.DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == "lp-row-delete-blank").PerformClick();

                // The preset uses the same dlgLoop dialog that LoopsClick opens and sets its loop,
                // action and criterion indices.
                FrmLoops dlg = host.Field<FrmLoops>("dlgLoop");
                Assert.True(dlg.Visible);
                Assert.Equal((int)Enum_Loops.Rows, dlg.IndexOfLoop);
                Assert.Equal((int)Enum_Actions_Row.Delete, dlg.IndexOfAction);
                Assert.Equal((int)Enum_Criteria_Item_RowsAndColumns.Blank, dlg.IndexOfCriteria);
                // Choosing a preset with a criterion also turns criteria on, so the condition
                // takes part in the code.
                Assert.True(dlg.EnableCriteria);
                Assert.Contains(".Delete", dlg.GeneratedCode);

                // The next preset's criterion shows in the code at once, as one picked by hand does.
                menu = new ContextMenuStrip();
                host.Call("AddNewCustomSubMenuRecure", null, menu, "loops", "menu");
                ToolStripMenuItem cells = menu.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "Cells");
                cells.DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == "lp-cell-clearcontents-errors").PerformClick();
                // The errors criterion becomes a WorksheetFunction.IsError test on each cell.
                Assert.Contains("If WorksheetFunction.IsError(Cell.Value) Then", dlg.GeneratedCode);

                menu = new ContextMenuStrip();
                // The copypaste entry's first item opens a different dialog, held in
                // dlgCopyAndPaste, and not the loop dialog.
                host.Call("AddNewCustomSubMenuRecure", null, menu, "copypaste", "menu");
                ((ToolStripMenuItem)menu.Items[0]).DropDownItems[0].PerformClick();
                Assert.True(host.Field<FrmCopyPasteBuilder>("dlgCopyAndPaste").Visible);
            }
        }
    }
}
