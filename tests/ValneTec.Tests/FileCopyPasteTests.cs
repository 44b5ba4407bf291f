/*
 * These tests cover the file-loop and copy/paste code builders. FilesClick and CopyAndPasteClick
 * open their dialogs, the tests fill them through controls looked up by name, and Insert writes
 * the generated VBA into the active module. The checks look at the generated text, the folder
 * fallback and the handling of Option Compare Text.
 */
using System.Windows.Forms;
using ValneTec.Forms;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class FileCopyPasteTests
    {
        [Fact]
        public void FilesInsertsALoopOverXlsxFilesThatOpensEachAndSetsOptionCompareText()
        {
            using (var host = new Host())
            {
                // The workbook's path is what the dialog offers first as the folder.
                host.Book.Path = @"C:\Data";
                host.Code = "Sub A()\nEnd Sub\n";
                host.Call("FilesClick");
                FrmFile dlg = host.Field<FrmFile>("dlgFile");
                Assert.Equal(@"C:\Data", Get<TextBox>(dlg, "txtFolder").Text);

                // The indexes are cast from the enums, so each combo box's item order has to match
                // the enum values.
                Get<ComboBox>(dlg, "cbxFileCriteria").SelectedIndex = (int)FileCriteria.ExcelFiles;
                Get<ComboBox>(dlg, "cbxCriteriaItem10").SelectedIndex = (int)Criteria.EndsWith;
                Get<TextBox>(dlg, "txtCriteriaText10").Text = ".xlsx";
                Get<ComboBox>(dlg, "cbxAction").SelectedIndex = (int)FileAction.OpenFiles;
                Get<Button>(dlg, "btnCloseAndSave").PerformClick();
                host.Pane.SetSelection(3, 1, 3, 1);
                Get<Button>(dlg, "btnInsert").PerformClick();

                string code = host.Code;
                Assert.StartsWith("Option Compare Text\r\n\r\nSub A()\r\nEnd Sub\r\nSub ProcessFiles()", code);
                // The folder gets a trailing backslash, as the generated comment requires.
                Assert.Contains("strPath = \"C:\\Data\\\" 'Path must end in \\", code);
                // Excel files give Dir the pattern "*.xls?". The EndsWith ".xlsx" criterion
                // becomes a separate Like "*.xlsx" test.
                Assert.Contains("strFileCriteria = \"*.xls?\"", code);
                Assert.Contains("If (strFileName Like \"*.xlsx\") Then", code);
                Assert.Contains("Set wb = Workbooks.Open(strFullName)", code);
                Assert.Contains("wb.Close SaveChanges:=True", code);

                // With CSV files too, Like lets .xls workbooks through as Dir's "*.xls?" does.
                Get<ComboBox>(dlg, "cbxFileCriteria").SelectedIndex = (int)FileCriteria.ExcelAndCsvFiles;
                // A second Insert at the same cursor, now with Excel and CSV files chosen.
                Get<Button>(dlg, "btnInsert").PerformClick();
                Assert.Contains("If (strFileName Like \"*.xls\") Or (strFileName Like \"*.xls?\") Or (strFileName Like \"*.csv\") Then", host.Code);
            }
        }

        [Fact]
        public void FilesWithoutAFolderUsesThisWorkbookPathAndAsksBeforeDroppingOptionCompareText()
        {
            using (var host = new Host())
            {
                // The workbook was never saved, so it has no folder to offer.
                host.Code = "Option Compare Text\n\nSub A()\nEnd Sub\n";
                // Opening the dialog raises no message box.
                Assert.Empty(Host.Answer(() => host.Call("FilesClick")));
                FrmFile dlg = host.Field<FrmFile>("dlgFile");
                TextBox folder = Get<TextBox>(dlg, "txtFolder");
                Assert.Equal("ThisWorkbook.Path", folder.Text);
                folder.Text = @"C:\Other";
                folder.Text = "";
                // Emptying the folder box puts "ThisWorkbook.Path" back.
                Assert.Equal("ThisWorkbook.Path", folder.Text);

                Get<CheckBox>(dlg, "chkIgnoreCase").Checked = false;
                host.Pane.SetSelection(4, 1, 4, 1);
                var answers = Host.Answer(() => Get<Button>(dlg, "btnInsert").PerformClick());
                // Unchecking Ignore Case while the module has Option Compare Text raises exactly
                // one question. After it, the option is still the first line of the module.
                Assert.Contains("Ignore Case", Assert.Single(answers));

                string code = host.Code;
                Assert.StartsWith("Option Compare Text", code);
                Assert.Contains("Sub ProcessFiles()", code);
                // With no folder, the path is built from ThisWorkbook.Path plus a backslash.
                Assert.Contains("strPath = ThisWorkbook.Path + \"\\\" 'Path must end in \\", code);
            }
        }

        [Fact]
        public void CopyAndPasteInsertsACopyOfSheet1PastedAsValuesToSheet2()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\nEnd Sub\n";
                host.Call("CopyAndPasteClick");
                FrmCopyPasteBuilder dlg = host.Field<FrmCopyPasteBuilder>("dlgCopyAndPaste");
                // The code the dialog generates before any input has been changed.
                Assert.Equal("Range(\"A1:A10\").Copy Range(\"B1:B10\")", dlg.GeneratedCode);

                Get<ComboBox>(dlg, "cbxWhatWorkbook").SelectedItem = "ThisWorkbook";
                Get<ComboBox>(dlg, "cbxWhatWorksheet").SelectedItem = "Sheet1";
                Get<TextBox>(dlg, "txtWhatRange").Text = "A1:B2";
                Get<ComboBox>(dlg, "cbxWhichWorkbook").SelectedItem = "ThisWorkbook";
                Get<ComboBox>(dlg, "cbxWhichWorksheet").SelectedItem = "Sheet2";
                Get<TextBox>(dlg, "txtWhichRange").Text = "C1";
                Get<CheckBox>(dlg, "chkPasteSpecial").Checked = true;
                Get<RadioButton>(dlg, "radValues").PerformClick();
                host.Pane.SetSelection(2, 1, 2, 1);
                Get<Button>(dlg, "btnInsert").PerformClick();

                Assert.Equal(string.Join("\r\n", "Sub A()",
                    "    ThisWorkbook.Worksheets(\"Sheet1\").Range(\"A1:B2\").Copy",
                    "    ThisWorkbook.Worksheets(\"Sheet2\").Range(\"C1\").PasteSpecial Paste:=xlPasteValues",
                    "End Sub"), host.Code.TrimEnd());
            }
        }

        [Fact]
        public void CopyAndPasteCutIgnoresPasteSpecialAndAnEmptiedRangeGetsItsDefault()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\nEnd Sub\n";
                host.Call("CopyAndPasteClick");
                FrmCopyPasteBuilder dlg = host.Field<FrmCopyPasteBuilder>("dlgCopyAndPaste");
                Get<CheckBox>(dlg, "chkPasteSpecial").Checked = true;
                Get<TextBox>(dlg, "txtWhatRange").Text = "";
                // Index 1 selects Cut, which disables PasteSpecial. The emptied source range falls
                // back to A1:A10.
                Get<ComboBox>(dlg, "cbxCopyOrCut").SelectedIndex = 1;
                Assert.False(Get<CheckBox>(dlg, "chkPasteSpecial").Enabled);
                Assert.Equal("Range(\"A1:A10\").Cut Range(\"B1:B10\")", dlg.GeneratedCode);

                // Mode index 1 splits the cut into a Cut line and an Insert Shift:=xlShiftDown
                // line.
                Get<ComboBox>(dlg, "cbxMode").SelectedIndex = 1;
                Assert.Equal("Range(\"A1:A10\").Cut\r\nRange(\"B1:B10\").Insert Shift:=xlShiftDown", dlg.GeneratedCode);
            }
        }
    }
}
