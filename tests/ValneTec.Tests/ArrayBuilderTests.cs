/*
 * Drives the add-in's array builder dialog as a user would and checks the VBA it writes into the
 * module. Open fills Sheet1 cells from A1 down, resets the module to an empty Sub A with the
 * cursor on its blank line, and opens the dialog through ArrayBuilderClick. It then sets the tab,
 * value type, range and fill option on the dialog's private controls. Insert clicks the insert
 * button and reads the module back through Lines, so each test compares whole lines of generated
 * code.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ValneTec.Forms;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class ArrayBuilderTests
    {
        // Puts the values on Sheet1 from A1 down, opens the builder behind the licence check with the cursor
        // inside Sub A, and picks the tab, value type, range and way of filling as a user does.
        static FrmArrayBuilder Open(Host host, int tab, string type, string range, string fill, params object[] values)
        {
            host.Code = "Sub A()\n\nEnd Sub\n";
            host.Pane.SetSelection(2, 1, 2, 1);
            Worksheet ws = host.Book.Sheets["Sheet1"];
            // Open writes only as many cells as values it is given, so a call with no values
            // leaves earlier cell contents in place.
            for (int i = 0; i < values.Length; i++) ws.get_Range("A" + (i + 1)).Value = values[i];
            host.Call("ArrayBuilderClick");
            var dlg = host.Field<FrmArrayBuilder>("dlgArrayBuilder");
            Get<TabControl>(dlg, "tabCtrl").SelectedIndex = tab;
            Get<ComboBox>(dlg, "cbxValueType").Text = type;
            Get<TextBox>(dlg, "txtRange").Text = range;
            Get<RadioButton>(dlg, fill).Checked = true;
            return dlg;
        }

        /// <summary>
        /// Line endings become "\n", trailing newlines are dropped and each line loses trailing
        /// spaces, so comparisons ignore both. For example, "Sub A()\r\n\r\nEnd Sub\r\n" gives {
        /// "Sub A()", "", "End Sub" }.
        /// </summary>
        static string[] Lines(Host host) => host.Code.Replace("\r\n", "\n").TrimEnd('\n').Split('\n').Select(l => l.TrimEnd()).ToArray();

        static string[] Insert(Host host, FrmArrayBuilder dlg)
        {
            Get<Button>(dlg, "btnInsert").PerformClick();
            return Lines(host);
        }

        [Fact]
        public void AnArrayOfThreeTypedValuesIsDeclaredAndFilledAtTheCursor()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 0, "Long", "A1:A3", "rbReadHardcode", 10, 20, 30);
                Assert.Equal(new[] { "Sub A()", "    Dim myArray(1 To 3) As Long", "    myArray(1) = 10", "    myArray(2) = 20", "    myArray(3) = 30", "", "End Sub" },
                    Insert(host, dlg));
            }
        }

        [Fact]
        public void ACollectionFilledFromSheetRangeAddsThoseValues()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 1, "String", "A1:A3", "rbReadHardcode", "a", "b", "c");
                Assert.Equal(new[] { "Sub A()", "    Dim myCollection As New Collection", "    myCollection.Add \"a\"", "    myCollection.Add \"b\"", "    myCollection.Add \"c\"", "", "End Sub" },
                    Insert(host, dlg));
            }
        }

        [Fact]
        public void ADictionaryFilledFromSheetRangeAddsKeyValuePairs()
        {
            using (var host = new Host())
            {
                // The dictionary's keys are the positions 1 and 2 of the cells in the range, not
                // values taken from the sheet.
                var dlg = Open(host, 2, "String", "A1:A2", "rbReadHardcode", "x", "y");
                Assert.Equal(new[] { "Sub A()", "    Dim myDictionary As New Scripting.Dictionary", "    myDictionary.Add 1, \"x\"", "    myDictionary.Add 2, \"y\"", "", "End Sub" },
                    Insert(host, dlg));
            }
        }

        [Fact]
        public void ANonNumericBoundFallsBackToItsDefault()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 0, "Long", "", "rbDoNotPopulate");
                Get<TextBox>(dlg, "txtLB1").Text = "2";
                // Only the upper bound is invalid. The expected declaration keeps the lower bound
                // 2 and shows 5 in place of "x".
                Get<TextBox>(dlg, "txtUB1").Text = "x";
                Assert.Contains("    Dim myArray(2 To 5) As Long", Insert(host, dlg));
            }
        }

        [Fact]
        public void RangesAwayFromA1ReadEachCellAtItsOffsetAndRangeResetTakesTheSelection()
        {
            using (var host = new Host())
            {
                Worksheet ws = host.Book.Sheets["Sheet1"];
                ws.get_Range("B2").Value = "p"; ws.get_Range("C2").Value = "q";
                ws.get_Range("B3").Value = "r"; ws.get_Range("C3").Value = "s";
                ws.get_Range("C4").Value = "t"; ws.get_Range("E7").Value = "e"; ws.get_Range("F7").Value = "f";
                // Indices count from 1 within the range rather than from the sheet's row and
                // column. For example, cell B2 is myArray(1, 1) and C3 is myArray(2, 2).
                var dlg = Open(host, 0, "String", "B2:C3", "rbReadHardcode");
                Assert.Equal(new[] { "Sub A()", "    Dim myArray(1 To 2, 1 To 2) As String",
                    "    myArray(1, 1) = \"p\"", "    myArray(1, 2) = \"q\"", "    myArray(2, 1) = \"r\"", "    myArray(2, 2) = \"s\"", "", "End Sub" },
                    Insert(host, dlg));

                // One column below row 1, and one row right of column A.
                dlg = Open(host, 0, "String", "C2:C4", "rbReadHardcode");
                // Open resets the module, so this listing holds only the new insertion. Skip(2)
                // passes over "Sub A()" and the Dim line. The one-column range C2:C4 gives a
                // one-dimensional array whose values come from C2, C3 and C4.
                Assert.Equal(new[] { "    myArray(1) = \"q\"", "    myArray(2) = \"s\"", "    myArray(3) = \"t\"" }, Insert(host, dlg).Skip(2).Take(3));
                dlg = Open(host, 0, "String", "E7:F7", "rbReadHardcode");
                Assert.Equal(new[] { "    myArray(1) = \"e\"", "    myArray(2) = \"f\"" }, Insert(host, dlg).Skip(2).Take(2));

                // The range reset button copies the address of Excel's current selection into the
                // range box.
                host.Excel.Selection = ws.get_Range("C2:C4");
                Get<Button>(dlg, "btnRangeReset").PerformClick();
                Assert.Equal("C2:C4", Get<TextBox>(dlg, "txtRange").Text);
            }
        }

        [Fact]
        public void ATwoDimensionalArrayReadInALoopStartsItsColumnCounterOnEachRow()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 0, "Variant", "B2:C3", "rbRead");
                string[] lines = Insert(host, dlg);
                // The anchor is the row counter's increment inside the outer loop. The four lines
                // after it must reset colIndex before the inner loop, so that each row's columns
                // start again at 1.
                int row = System.Array.IndexOf(lines, "        rowIndex = rowIndex + 1");
                Assert.Equal(new[] { "        colIndex = 0", "        For Each col In row.Columns", "            colIndex = colIndex + 1",
                    "            myArray(rowIndex, colIndex) = col.Value" }, lines.Skip(row + 1).Take(4));
            }
        }

        [Fact]
        public void ASpecialButtonInsertsTheSnippetItShowsOnHover()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 0, "Variant", "", "rbDoNotPopulate");
                Get<TextBox>(dlg, "txtName").Text = "values";
                var erase = Get<Button>(dlg, "btnArray_Erase");
                // The hover handler is private, so it is called through reflection with the Erase
                // button as sender and no event arguments.
                typeof(FrmArrayBuilder).GetMethod("BtnSpecialCode_MouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { erase, null });
                erase.PerformClick();
                // Only the Erase statement is inserted, named after the text in the name box, and
                // no declaration comes with it.
                Assert.Equal(new[] { "Sub A()", "    Erase values", "", "End Sub" }, Lines(host));
            }
        }
    }
}
