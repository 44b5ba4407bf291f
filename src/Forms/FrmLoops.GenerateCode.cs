/*
 * Builds VBA loop source text from the loops form's settings and shows it in txtLoopCode.
 * GenerateCode reads the loop kind from cbxLoops, then the range and end choice, the sheet choice,
 * the number fields, and the three criteria and three action slots. It appends lines to the
 * strCode field through StringUtils.AddCode and tracks the current indent in a local counter. Each
 * loop kind writes its declarations first, then the sheet or collection loop, then criteria text
 * from the matching MakeCrtCodeFor… method, which GenerateCrtCode combines with an action-writing
 * delegate, and finally the Next lines in reverse order. The finished text has trailing blank
 * lines removed and is indented once more before it is displayed.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json.Linq;
using ValneTec.DataModels;
using ValneTec.Utils;

namespace ValneTec
{
    using ValneTec.Utils;
    using ValneTec.Forms;
    using ValneTec.DataModels;


    namespace Forms
    {
        public partial class FrmLoops : Form, IMessageFilter
        {
            //GenerateCode to generate loops
            public void GenerateCode()
            {
                // strCode is a field rather than a local, so it is cleared on every call;
                // otherwise new lines would be appended to the previous result. When
                // bEnableCodeGen is false, the method returns right after this with strCode empty
                // and txtLoopCode left untouched.
                strCode = "";

                if (!bEnableCodeGen)
                    return;

                // This is the current indent as passed to StringUtils.AddCode. Each loop opened
                // below adds Constants.INDENT_LEN. Each matching Next subtracts it again, written
                // as nIndentLen -= inside the call, so the decrement happens before the line is
                // written and the Next lands at the level of its For.
                int nIndentLen = 2;  // for padding
                int nIndex = -1;
                // The result is compared both with -1 and with Enum_Criteria_Cell members further
                // down. A value of -1 selects the plain For Each forms. Any other value adds the
                // index variables and bounds, and for some criteria also the nested index loops.
                nIndex = CheckActionIndex();

                // The combo's selected position is cast straight to Enum_Loops, so the order of
                // its items must follow the enum. With no selection (-1), or a position that
                // matches no case, nothing is appended and the final steps process an empty
                // strCode.
                switch ((Enum_Loops)cbxLoops.SelectedIndex)
                {
                    #region Cells
                    case Enum_Loops.Cells:
                        // These are the arguments placed inside ws.Range(...). They are filled by
                        // the end-choice tests below and then wrapped into strRange.
                        string strRangeArgs = "";
                        string start = txtRange.Text.Trim();
                        // Both ends default to column A and row 1, and those defaults stay in
                        // place when a box is empty.
                        string startCol = "A";
                        string startRow = "1";

                        string end = cbxEndCell.Text.Trim();
                        string endCol = "A";
                        string endRow = "1";


                        if (start.Length > 0)
                        {
                            // Only the part before a colon is used as the start, so a start of
                            // B3:F10 becomes B3.
                            if (start.Contains(":"))
                            {
                                int index = start.IndexOf(":", 0);
                                start = start.Substring(0, index);
                            }

                            // The column is whatever remains after removing digits and '-', and
                            // the row is the start with that column text removed. B12 gives column
                            // B and row 12. When no letters remain, the column becomes empty and
                            // the row stays at its default of 1.
                            startCol = new string(start.Where(ch => ch != '-' && (ch < '0' || ch > '9')).ToArray());
                            if (startCol != "")
                                startRow = start.Replace(startCol, "");
                        }

                        if (end.Length > 0)
                        {
                            // For the end, the part after the colon is kept, so B3:F10 gives F10,
                            // which then splits into column F and row 10.
                            if (end.Contains(":"))
                            {
                                int index = end.IndexOf(":", 0);
                                end = end.Substring(index + 1);
                            }

                            endCol = new string(end.Where(ch => ch != '-' && (ch < '0' || ch > '9')).ToArray());
                            if (endCol != "")
                                endRow = end.Replace(endCol, "");
                        }




                        // With criteria, the loop variable Cell and the range holder rngLoop are
                        // declared along with ws. Without criteria, this method writes no loop
                        // over cells, so only ws is declared.
                        if (chkDefineCriteria.Checked)
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim Cell As Range, ws As Worksheet, rngLoop As Range", nIndentLen);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", nIndentLen);
                        }



                        // This branch covers every case except criteria with a criterion index.
                        // The else branch always declares nLastRow and nLastCol, while this branch
                        // declares only the one that its end choice assigns below, so neither name
                        // is ever declared twice.
                        if (!chkDefineCriteria.Checked || nIndex == -1)
                        {
                            // End choices are matched by text against the combo's fixed items,
                            // ignoring case. The third item leads to a last-row bound and the
                            // second to a last-column bound. The same tests are repeated where the
                            // bound is assigned, so every assigned variable has its declaration
                            // here. The Count checks keep the indexer within a shorter item list.
                            if (cbxEndCell.Items.Count > 2 && end.ToLower() == cbxEndCell.Items[2].ToString().ToLower())
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nLastRow As Long", nIndentLen);
                            }
                            else if (cbxEndCell.Items.Count > 1 && end.ToLower() == cbxEndCell.Items[1].ToString().ToLower())
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nLastCol As Long", nIndentLen);
                            }

                            #region "Copy Paste , Cut Paste"
                            // Copy-paste and cut-paste actions get a destination range variable.
                            // CheckDimension is called with the parsed start and end before
                            // bIsOneDim is read. With criteria, a one-dimensional range gets a
                            // single index i, and any other range gets separate row and column
                            // offsets.
                            if (IncludeAction(Enum_Actions_Cell.CopyPaste) ||
                                IncludeAction(Enum_Actions_Cell.CutPaste))
                            {
                                CheckDimension(start, end);

                                strCode = StringUtils.AddCode(strCode, "Dim rngStart As Range", nIndentLen);
                                if (chkDefineCriteria.Checked)
                                {
                                    if (bIsOneDim)
                                    {
                                        strCode = StringUtils.AddCode(strCode, "Dim i As Long", nIndentLen);
                                    }
                                    else
                                    {
                                        strCode = StringUtils.AddCode(strCode, "Dim nRowOffset As Long, nColOffset As Long", nIndentLen);
                                    }
                                    
                                }
                                    
                            }


                            #endregion


                        }
                        else
                        {
                            // i and j are declared here even when the loop written below is For
                            // Each Cell, because only the font criteria use the nested index
                            // loops.
                            strCode = StringUtils.AddCode(strCode, "Dim i As Long, j As Long", nIndentLen);
                            strCode = StringUtils.AddCode(strCode, "Dim nStartRow As Long, nLastRow As Long", nIndentLen);
                            strCode = StringUtils.AddCode(strCode, "Dim nStartCol As Long, nLastCol As Long", nIndentLen);
                        }



                        // The sheet choice works by position. Position 1 wraps everything in a
                        // loop over all worksheets and indents the body, position 0 binds the
                        // active sheet, and any other position uses the combo text as a sheet
                        // name. The closing Next ws is written under the same position test, so
                        // the two tests must change together.
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode =StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode =StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen);
                        }


                        // With start A2 and the third end item, the address becomes A2:A joined at
                        // run time with nLastRow. A last used row of 40 therefore gives A2:A40,
                        // with the column taken from the parsed start.
                        if (cbxEndCell.Items.Count > 2 && end.ToLower() == cbxEndCell.Items[2].ToString().ToLower())
                        {
                            strCode =StringUtils.AddCode(strCode, "nLastRow = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Row", nIndentLen);
                            strRangeArgs = StringUtils.PutQuote(start + ":" +startCol) + " & nLastRow";

                        } else if (cbxEndCell.Items.Count > 1 && end.ToLower() == cbxEndCell.Items[1].ToString().ToLower())
                        {
                            // The last used column number is turned into letters. Cells(1,
                            // 6).Address is $F$1; splitting it on $ gives an empty string, F and
                            // 1, and element 1 is F. With start A2, the address becomes A2: plus F
                            // plus 2, which is A2:F2, a single row.
                            strCode = StringUtils.AddCode(strCode, "nLastCol = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Column", nIndentLen);
                            strCode = StringUtils.AddCode(strCode, "Dim colLetter as String", nIndentLen);
                            strCode = StringUtils.AddCode(strCode, "colLetter = Split(Cells(1, nLastCol).Address, " + StringUtils.PutQuote("$") + ")(1)", nIndentLen);
                            strRangeArgs = StringUtils.PutQuote(start + ":") + " & colLetter & " + StringUtils.PutQuote(startRow);
                        
                        } else if (cbxEndCell.Items.Count > 0 && end.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                        {
                            // The first end item uses the two-argument Range form, running from
                            // the start box text as typed (not only the part before a colon) to
                            // the last used cell of the sheet.
                            strRangeArgs = StringUtils.PutQuote(txtRange.Text.Trim()) + ", ws.UsedRange.SpecialCells(xlCellTypeLastCell)";
                         } else
                        {                        
                            // Otherwise the parsed ends are joined literally: a start of B3:F10
                            // and an end of C1:H20 give B3:H20.
                            strRangeArgs = StringUtils.PutQuote(start + ":" + end);
                        }

                        // Every statement written below refers to the range through this
                        // expression, so the sheet bound to ws above decides which sheet it
                        // addresses.
                        string strRange = "ws.Range(" + strRangeArgs + ")";

                        #region "Add code if NOT generating with criteria"
                        // Without criteria, no loop is written here. Each of the three action
                        // slots receives the same whole-range expression and the current indent.
                        if (!chkDefineCriteria.Checked)
                        {

                            AddCodeForCellActionNoLoop(loopAction1, strRange, nIndentLen);
                            AddCodeForCellActionNoLoop(loopAction2, strRange, nIndentLen);
                            AddCodeForCellActionNoLoop(loopAction3, strRange, nIndentLen);

                        } //end if (!chkDefineCriteria.Checked)
                     #endregion

                        #region "Add code if generating with criteria"
                        else
                        {
                            // rngLoop holds the range once, so the bounds and loops below read it
                            // instead of repeating the address text.
                            strCode = StringUtils.AddCode(strCode, "Set rngLoop = " + strRange, nIndentLen, 2);
                            if (nIndex != -1)
                            {
                                // The bounds are derived from rngLoop. For B3:D10, nStartRow is 3,
                                // nLastRow is 3 + 8 - 1 = 10, nStartCol is 2 and nLastCol is 2 + 3
                                // - 1 = 4. They are assigned only when a criterion index exists,
                                // which matches where they are declared.
                                strCode = StringUtils.AddCode(strCode, "nStartRow = rngLoop.Row", nIndentLen);
                                strCode = StringUtils.AddCode(strCode, "nLastRow = nStartRow + rngLoop.Rows.Count - 1", nIndentLen);
                                strCode = StringUtils.AddCode(strCode, "nStartCol = rngLoop.Column", nIndentLen);
                                strCode = StringUtils.AddCode(strCode, "nLastCol = nStartCol + rngLoop.Columns.Count - 1", nIndentLen, 2);
                            }

                            // Font size and font criteria walk the rows from last to first, with
                            // the columns left to right inside. For B3:D10 the order is B10, C10,
                            // D10, then B9 and so on, ending at D3. Counting rows down means that
                            // deleting row i does not shift rows not yet visited.
                            if (nIndex == (int)Enum_Criteria_Cell.ByFontSize ||   nIndex == (int) Enum_Criteria_Cell.ByFont)
                            {

                                strCode = StringUtils.AddCode(strCode, "For i = nLastRow To nStartRow Step -1", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;

                                strCode = StringUtils.AddCode(strCode, "For j = nStartCol To nLastCol", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;

                                strCode = StringUtils.AddCode(strCode, "Set Cell = ws.Cells(i, j)", nIndentLen);
                            }
                            else if (nIndex ==(int) Enum_Criteria_Cell.ByFontStyle || nIndex == (int) Enum_Criteria_Cell.ByFontColor)                                                               
                            {
                                // Font style and font colour criteria swap the nesting: columns
                                // from last to first on the outside, rows top to bottom inside.
                                // For B3:D10 the order starts D3, D4 and ends at B10.
                                strCode = StringUtils.AddCode(strCode, "For j = nLastCol To nStartCol Step -1", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;

                                strCode = StringUtils.AddCode(strCode, "For i = nStartRow To nLastRow", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;

                                strCode = StringUtils.AddCode(strCode, "Set Cell = ws.Cells(i, j)", nIndentLen);
                            }
                            else
                            {
                                // Every other criterion uses For Each, which visits rngLoop's
                                // cells row by row.
                                strCode = StringUtils.AddCode(strCode, "For Each Cell In rngLoop", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;
                            }


                            // Each criterion slot is turned into text at the indent inside the
                            // loops. GenerateCrtCode then receives the three texts, the same
                            // indent, and the cell action writer wrapped in the delegate d.
                            string strFor1 = MakeCrtCodeForCell(loopCriteria1, nIndentLen);
                            string strFor2 = MakeCrtCodeForCell(loopCriteria2, nIndentLen);
                            string strFor3 = MakeCrtCodeForCell(loopCriteria3, nIndentLen);
                            DelegateAddCodeForAction d = new DelegateAddCodeForAction(AddCodeForCellAction);

                            bool bRow = GenerateCrtCode(strFor1, strFor2, strFor3, nIndentLen, d);

                            // The Next lines are written in the reverse order of the For lines
                            // above, under tests that mirror the opening ones, so each Next names
                            // the variable of the loop it closes.
                            if (nIndex == (int)Enum_Criteria_Cell.ByFontSize ||
                                nIndex == (int)Enum_Criteria_Cell.ByFont)
                            {
                                strCode = StringUtils.AddCode(strCode, "Next j", nIndentLen -= Constants.INDENT_LEN);
                                strCode = StringUtils.AddCode(strCode, "Next i", nIndentLen -= Constants.INDENT_LEN);
                            }
                            else if (nIndex == (int)Enum_Criteria_Cell.ByFontStyle ||
                                nIndex == (int) Enum_Criteria_Cell.ByFontColor)
                            {
                                strCode = StringUtils.AddCode(strCode, "Next i", nIndentLen -= Constants.INDENT_LEN);
                                strCode = StringUtils.AddCode(strCode, "Next j", nIndentLen -= Constants.INDENT_LEN);
                            }
                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "Next Cell", nIndentLen -= Constants.INDENT_LEN);
                            }
                        } // end else
                        #endregion

                        // This closes the worksheet loop opened under the same sheet position; the
                        // other positions opened no loop.
                        if (cbxSheet.SelectedIndex == 1) strCode = StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                     #endregion 

                    #region Rows
                    case Enum_Loops.Rows:

                        // Row loops use the start and end box texts as written, without splitting
                        // them into column and row parts.
                        string sRow1 = "";
                        string sRow2 = "";
                        string start1 = txtRange.Text.Trim();
                        string end1 = cbxEndCell.Text.Trim();

                        if (chkDefineCriteria.Checked)
                        {                         
                            strCode = StringUtils.AddCode(strCode, "Dim iRow As Range, ws As Worksheet, rngLoop As Range", nIndentLen);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", nIndentLen);
                        }

                        // Here the first end item is the last-row choice, and the same test is
                        // repeated where nLastRow is assigned.
                        if (end1.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim nLastRow As Long", nIndentLen);
                        }

                        #region "Add dimensions"

                        if (chkDefineCriteria.Checked)
                        {
                            // i and nRowCount serve the descending index loop, which is written
                            // only when a criterion index exists.
                            if (nIndex != -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim i As Long, nRowCount As Long", nIndentLen);                                                            
                            }
                        }

                        if(IncludeAction(Enum_Actions_Row.CopyPaste) || IncludeAction(Enum_Actions_Row.CutPaste))
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim rngStart As Range", nIndentLen);
                            // With criteria, nRowOffset is declared. i is declared here only when
                            // no criterion index exists, because otherwise the line above has
                            // already declared it, and a second Dim of the same name in one
                            // procedure does not compile in VBA.
                            if (chkDefineCriteria.Checked)
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nRowOffset As Long", nIndentLen);
                                if (nIndex == -1)
                                    strCode = StringUtils.AddCode(strCode, "Dim i As Long", nIndentLen);
                            }
                                
                        }
                        #endregion
                        // The sheet choice is the same three-way test as for cells, and the
                        // matching Next ws is written at the end of this case.
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen);
                        }



                        // With the last-row choice and a start of 3, the address becomes 3: joined
                        // with nLastRow, so a last used row of 50 gives 3:50. Otherwise start and
                        // end are joined literally, so 3 and 9 give 3:9.
                        if (end1.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                        {

                            strCode = StringUtils.AddCode(strCode, "nLastRow = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Row", nIndentLen);
                            sRow1 = StringUtils.PutQuote(start1 + ":") + " & nLastRow";
                        }
                        else
                        {
                            sRow1 = StringUtils.PutQuote(start1 + ":" + end1);
                        }

                        // Appending .Rows makes For Each, Count and Item step through whole rows
                        // rather than single cells.
                        sRow2 = "ws.Range(" + sRow1 + ").Rows";

                        #region "Add code if NOT generating with criteria"
                        if (!chkDefineCriteria.Checked)
                        {
                            AddCodeForRowActionNoLoop(loopAction1, sRow2, nIndentLen);
                            AddCodeForRowActionNoLoop(loopAction2, sRow2, nIndentLen);
                            AddCodeForRowActionNoLoop(loopAction3, sRow2, nIndentLen);

                        } //end if (!chkDefineCriteria.Checked)
                        #endregion
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set rngLoop = " + sRow2, nIndentLen, 2);
                            // Without a criterion index, rows are visited with For Each. With one,
                            // the rows are counted and walked from last to first through Item(i):
                            // a five-row range gives i = 5, 4, 3, 2, 1, so removing the current
                            // row leaves the lower indexes still to be visited unchanged.
                            if (nIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "For Each iRow In rngLoop", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;
                            }

                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "nRowCount = rngLoop.Count", nIndentLen);
                                strCode = StringUtils.AddCode(strCode, "For i = nRowCount To 1 Step -1", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;
                     
                                strCode = StringUtils.AddCode(strCode, "Set iRow = rngLoop.Item(i)", nIndentLen);
                            }

                            string strFor1 = MakeCrtCodeForRow(loopCriteria1, nIndentLen);
                            string strFor2 = MakeCrtCodeForRow(loopCriteria2, nIndentLen);
                            string strFor3 = MakeCrtCodeForRow(loopCriteria3, nIndentLen);
                            DelegateAddCodeForAction d = new DelegateAddCodeForAction(AddCodeForRowAction);                        

                            bool bRow = GenerateCrtCode(strFor1, strFor2, strFor3, nIndentLen, d);

                            // The Next line names the variable of the loop opened above, and the
                            // decrement returns the indent to that For line's level.
                            if(nIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "Next iRow", nIndentLen -= Constants.INDENT_LEN);
                            }

                           else
                            {
                                strCode = StringUtils.AddCode(strCode, "Next i", nIndentLen -= Constants.INDENT_LEN);
                            }
                            
                        } // end else
                        if (cbxSheet.SelectedIndex == 1) strCode = StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion 

                    #region Cols
                    // Column loops follow the row case with whole columns; here the first end item
                    // is the last-column choice.
                    case Enum_Loops.Columns:


                        string sCol1 = "";
                        string sCol2 = "";
                        string start2 = txtRange.Text.Trim();
                        string end2 = cbxEndCell.Text.Trim();

                        if (chkDefineCriteria.Checked)
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim iCol As Range, ws As Worksheet, rngLoop As Range", nIndentLen);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", nIndentLen);
                        }

                        if (cbxEndCell.Items.Count > 0 && end2.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim nLastCol As Long", nIndentLen);
                        }

                        #region "Add dimensions"

                        if (chkDefineCriteria.Checked)
                        {
                            if (nIndex != -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim i As Long, nColCount As Long", nIndentLen);

                            }
                        }

                        // rngStart and nColOffset follow the row pattern, and i is declared here
                        // only when the criterion index did not already declare it.
                        if (IncludeAction(Enum_Actions_Row.CopyPaste) || IncludeAction(Enum_Actions_Row.CutPaste))
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim rngStart As Range", nIndentLen);
                            if (chkDefineCriteria.Checked)
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nColOffset As Long", nIndentLen);
                                if (nIndex == -1)
                                    strCode = StringUtils.AddCode(strCode, "Dim i As Long", nIndentLen);
                            }
                            
                        }
                        #endregion
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen);
                        }


                        // The last used column number becomes letters as in the cell case, and the
                        // address ends on that column. A start of C gives C: joined with
                        // colLetter, so C:F when the last used column is 6.
                        if (cbxEndCell.Items.Count > 0 && end2.ToLower() == cbxEndCell.Items[0].ToString().ToLower())
                        {
                            strCode = StringUtils.AddCode(strCode, "nLastCol = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Column", nIndentLen);
                            strCode = StringUtils.AddCode(strCode, "Dim colLetter as String", nIndentLen);
                            strCode = StringUtils.AddCode(strCode, "colLetter = Split(Cells(1, nLastCol).Address, " + StringUtils.PutQuote("$") + ")(1)", nIndentLen);
                            sCol1 = StringUtils.PutQuote(start2 + ":") + " & colLetter";
                        }
                        else
                        {
                            sCol1 = StringUtils.PutQuote(start2 + ":" + end2);
                        }

                        // .Columns makes the loop step through whole columns.
                        sCol2 = "ws.Range(" + sCol1 + ").Columns";

                        #region "Add code if NOT generating with criteria"
                        if (!chkDefineCriteria.Checked)
                        {
                            AddCodeForColActionNoLoop(loopAction1, sCol2, nIndentLen);
                            AddCodeForColActionNoLoop(loopAction2, sCol2, nIndentLen);
                            AddCodeForColActionNoLoop(loopAction3, sCol2, nIndentLen);

                        } //end if (!chkDefineCriteria.Checked)
                        #endregion

                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set rngLoop = " + sCol2, nIndentLen, 2);
                            // This is the same choice as for rows: For Each without a criterion
                            // index, otherwise a count and a descending Item(i) loop, so four
                            // columns give i = 4, 3, 2, 1.
                            if (nIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "For Each iCol In rngLoop", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;
                            }

                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "nColCount = rngLoop.Count", nIndentLen);
                                strCode = StringUtils.AddCode(strCode, "For i = nColCount To 1 Step -1", nIndentLen);
                                nIndentLen += Constants.INDENT_LEN;

                                strCode = StringUtils.AddCode(strCode, "Set iCol = rngLoop.Item(i)", nIndentLen);
                            }

                            string strFor1 = MakeCrtCodeForCol(loopCriteria1, nIndentLen);
                            string strFor2 = MakeCrtCodeForCol(loopCriteria2, nIndentLen);
                            string strFor3 = MakeCrtCodeForCol(loopCriteria3, nIndentLen);
                            DelegateAddCodeForAction d = new DelegateAddCodeForAction(AddCodeForColAction);

                            bool bCol = GenerateCrtCode(strFor1, strFor2, strFor3, nIndentLen, d);

                            if (nIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "Next iCol", nIndentLen -= Constants.INDENT_LEN);
                            }

                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "Next i", nIndentLen -= Constants.INDENT_LEN);
                            }

                        } // end else
                        if (cbxSheet.SelectedIndex == 1) strCode = StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Sheets
                    // Sheets, workbooks and the object collections that follow share one layout:
                    // declare the loop variable, open For Each, build the three criteria texts,
                    // raise the indent for the body, let GenerateCrtCode write the criteria and
                    // actions, then close with Next.
                    case Enum_Loops.Sheets:
                        strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", nIndentLen, 2);
                        strCode =StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);

                        // The criteria texts are built with the indent of the For Each line,
                        // before it is raised, while GenerateCrtCode receives the raised indent.
                        string strForsheet1 = MakeCrtCodeForSheet(loopCriteria1, nIndentLen);
                        string strForsheet2 = MakeCrtCodeForSheet(loopCriteria2, nIndentLen);
                        string strForsheet3 = MakeCrtCodeForSheet(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dSh = new DelegateAddCodeForAction(AddCodeForSheetAction);
                        nIndentLen += Constants.INDENT_LEN;
                        bool bCol2 = GenerateCrtCode(strForsheet1, strForsheet2, strForsheet3, nIndentLen, dSh);
                        strCode = StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Workbooks
                    case Enum_Loops.Workbooks:
                        // This loops over the open Workbooks collection, and the sheet choice is
                        // not read.
                        strCode =StringUtils.AddCode(strCode, "Dim wb As Workbook", nIndentLen, 2);
                        strCode =StringUtils.AddCode(strCode, "For Each wb In Workbooks", nIndentLen);

                        string strForwb1 = MakeCrtCodeForWorkbook(loopCriteria1, nIndentLen);
                        string strForwb2 = MakeCrtCodeForWorkbook(loopCriteria2, nIndentLen);
                        string strForwb3 = MakeCrtCodeForWorkbook(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dWb = new DelegateAddCodeForAction(AddCodeForWorkbookAction);
                        nIndentLen += Constants.INDENT_LEN;
                        bool bCol3 = GenerateCrtCode(strForwb1, strForwb2, strForwb3, nIndentLen, dWb);
                        strCode =StringUtils.AddCode(strCode, "Next wb", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Shapes
                    case Enum_Loops.Shapes:
                        // Shapes are looped per sheet. The same three-way sheet choice decides
                        // between all worksheets, the active sheet or a named one, and Next ws is
                        // added at the end only for the all-worksheets position.
                        strCode =StringUtils.AddCode(strCode, "Dim shp As Shape, ws As Worksheet", nIndentLen, 2);

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode =StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode =StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen, 2);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen, 2);
                        }

                        // The shape loop is written one level deeper only when the worksheet loop
                        // was opened, because nIndentLen grew only in that branch.
                        strCode =StringUtils.AddCode(strCode, "For Each shp In ws.Shapes", nIndentLen);

                        string strForshp1 = MakeCrtCodeForShape(loopCriteria1, nIndentLen);
                        string strForshp2 = MakeCrtCodeForShape(loopCriteria2, nIndentLen);
                        string strForshp3 = MakeCrtCodeForShape(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dShp = new DelegateAddCodeForAction(AddCodeForShapeAction);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bShp = GenerateCrtCode(strForshp1, strForshp2, strForshp3, nIndentLen, dShp);
                        strCode =StringUtils.AddCode(strCode, "Next shp", nIndentLen -= Constants.INDENT_LEN);

                        if (cbxSheet.SelectedIndex == 1) strCode =StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Charts
                    case Enum_Loops.Charts:
                        // This has the same layout as shapes, iterating the sheet's ChartObjects
                        // collection with a ChartObject loop variable.
                        strCode =StringUtils.AddCode(strCode, "Dim cht As ChartObject, ws As Worksheet", nIndentLen, 2);

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode =StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode =StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen, 2);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen, 2);
                        }

                        strCode =StringUtils.AddCode(strCode, "For Each cht In ws.ChartObjects", nIndentLen);

                        string strForch1 = MakeCrtCodeForChart(loopCriteria1, nIndentLen);
                        string strForch2 = MakeCrtCodeForChart(loopCriteria2, nIndentLen);
                        string strForch3 = MakeCrtCodeForChart(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dCh = new DelegateAddCodeForAction(AddCodeForChartAction);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bCh = GenerateCrtCode(strForch1, strForch2, strForch3, nIndentLen, dCh);
                        strCode =StringUtils.AddCode(strCode, "Next cht", nIndentLen -= Constants.INDENT_LEN);

                        if (cbxSheet.SelectedIndex == 1) strCode =StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region PivotTable
                    case Enum_Loops.PivotTables:
                        // This has the same layout as shapes, iterating the sheet's PivotTables
                        // collection.
                        strCode =StringUtils.AddCode(strCode, "Dim pvt As PivotTable, ws As Worksheet", nIndentLen, 2);

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode =StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode =StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen, 2);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen, 2);
                        }

                        strCode =StringUtils.AddCode(strCode, "For Each pvt In ws.PivotTables", nIndentLen);

                        string strForpvt1 = MakeCrtCodeForPivotTable(loopCriteria1, nIndentLen);
                        string strForpvt2 = MakeCrtCodeForPivotTable(loopCriteria2, nIndentLen);
                        string strForpvt3 = MakeCrtCodeForPivotTable(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dPvt = new DelegateAddCodeForAction(AddCodeForPivotTableAction);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bPvt = GenerateCrtCode(strForpvt1, strForpvt2, strForpvt3, nIndentLen, dPvt);
                        strCode =StringUtils.AddCode(strCode, "Next pvt", nIndentLen -= Constants.INDENT_LEN);

                        if (cbxSheet.SelectedIndex == 1) strCode =StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Table
                    case Enum_Loops.Tables:
                        // This has the same layout as shapes. ListObject is the Excel object
                        // model's type for a worksheet table, so the loop walks ws.ListObjects.
                        strCode =StringUtils.AddCode(strCode, "Dim tbl As ListObject, ws As Worksheet", nIndentLen, 2);

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode =StringUtils.AddCode(strCode, "For Each ws In Worksheets", nIndentLen);
                            nIndentLen += Constants.INDENT_LEN;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode =StringUtils.AddCode(strCode, "Set ws = ActiveSheet", nIndentLen, 2);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", nIndentLen, 2);
                        }

                        strCode =StringUtils.AddCode(strCode, "For Each tbl In ws.ListObjects", nIndentLen);

                        string strFortbl1 = MakeCrtCodeForTable(loopCriteria1, nIndentLen);
                        string strFortbl2 = MakeCrtCodeForTable(loopCriteria2, nIndentLen);
                        string strFortbl3 = MakeCrtCodeForTable(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dTbl = new DelegateAddCodeForAction(AddCodeForTableAction);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bTbl = GenerateCrtCode(strFortbl1, strFortbl2, strFortbl3, nIndentLen, dTbl);
                        strCode =StringUtils.AddCode(strCode, "Next tbl", nIndentLen -= Constants.INDENT_LEN);

                        if (cbxSheet.SelectedIndex == 1) strCode =StringUtils.AddCode(strCode, "Next ws", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Number
                    case Enum_Loops.Numbers:
                        // Start, end and step default to 1, 10 and 1. Each field falls back to its
                        // own default when it fails to parse, so start 5 with an empty end gives
                        // For n = 5 To 10.
                        double a = 1;
                        double b = 10;
                        double c = 1;
                        bool bIsLong = true;

                        // double.TryParse without a format provider reads the current culture,
                        // while the loop header below is written with the invariant culture. A
                        // start typed as 2,5 under a comma-decimal culture therefore reaches VBA
                        // as 2.5.
                        if (!double.TryParse(txtStartNumber.Text, out a))
                        {
                            a = 1;
                        }

                        if(!double.TryParse(txtEndNumber .Text,out b))
                        {
                            b = 10;
                        }

                        if (!double.TryParse(txtStep.Text, out c))
                        {
                            c = 1;
                        }


                        // The loop variable is declared Long only when the step is a whole number.
                        // A step of 2 gives Long, and a step of 0.25 gives Double.
                        bIsLong = (c == (int)c && c == (int)c);

                        string strHead = "For n = " + a.ToString(System.Globalization.CultureInfo.InvariantCulture) + " To " + b.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        // A step of exactly 1 is left out because VBA defaults to it. For example,
                        // a start of 2, an end of 20 and a step of 3 give "For n = 2 To 20 Step
                        // 3", and a step of 0.5 keeps its decimal form, always with a dot.
                        string strStep = (bIsLong && c == 1) ? "" : " Step " + (bIsLong ? ((int)c).ToString() : c.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        // A slot whose action sits at ActIndex 1 gets its own counter, m1, m2 or
                        // m3. Slots two and three must also be enabled to count.
                        bool bOne = loopAction1.ActIndex == 1;
                        bool bTwo = loopAction2.Enabled && loopAction2.ActIndex == 1;
                        bool bThr = loopAction3.Enabled && loopAction3.ActIndex == 1;

                        // The counters are appended to the Dim n line. With slots one and three
                        // chosen and a whole step, the line reads Dim n As Long, m1 As Long, m3 As
                        // Long.
                        string strDummy = "";
                        if (bOne)
                        {
                            strDummy += ", m1 As Long";
                        }

                        if (bTwo)
                        {
                            strDummy += ", m2 As Long";
                        }

                        if (bThr)
                        {
                            strDummy += ", m3 As Long";
                        }

                        strCode = StringUtils.AddCode(strCode, "Dim n As " + (bIsLong? "Long" : "Double") + strDummy , nIndentLen, 2);

                        // Each declared counter is set to 0 before the loop, in the same slot
                        // order as the declarations.
                        if (bOne)
                        {
                            strCode = StringUtils.AddCode(strCode, "m1 = 0", nIndentLen);
                        }

                        if (bTwo)
                        {
                            strCode = StringUtils.AddCode(strCode, "m2 = 0", nIndentLen);
                        }

                        if (bThr)
                        {
                            strCode = StringUtils.AddCode(strCode, "m3 = 0", nIndentLen);
                        }

                        // An empty line separates the counter setup from the For line.
                        strCode = StringUtils.AddCode(strCode, "", nIndentLen);
                        strCode =StringUtils.AddCode(strCode, strHead + strStep, nIndentLen);

                        // The criteria are built at the For line's indent; the body indent is
                        // raised afterwards for GenerateCrtCode.
                        string strFornumber1 = MakeCrtCodeForNumber(loopCriteria1, nIndentLen);
                        string strFornumber2 = MakeCrtCodeForNumber(loopCriteria2, nIndentLen);
                        string strFornumber3 = MakeCrtCodeForNumber(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dNum = new DelegateAddCodeForAction(AddCodeForNumberAction);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bNum = GenerateCrtCode(strFornumber1, strFornumber2, strFornumber3, nIndentLen, dNum);
                        strCode =StringUtils.AddCode(strCode, "Next n", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region Array Items
                    case Enum_Loops.ArrayItems:
                        // This loops over the bounds of an array named MyArray, which the
                        // generated code does not declare. LBound and UBound keep the loop correct
                        // whatever the array's base index.
                        strCode = StringUtils.AddCode(strCode, "Dim x As Long", nIndentLen, 2);
                        strCode = StringUtils.AddCode(strCode, "For x = LBound(MyArray) To UBound(MyArray)", nIndentLen);

                        string strForappArray1 = MakeCrtCodeForArrayItem(loopCriteria1, nIndentLen);
                        string strForappArray2 = MakeCrtCodeForArrayItem(loopCriteria2, nIndentLen);
                        string strForappArray3 = MakeCrtCodeForArrayItem(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dApp = new DelegateAddCodeForAction(AddCodeForArrayItemAction);

                        nIndentLen += Constants.INDENT_LEN;

                        bool bApp = GenerateCrtCode(strForappArray1, strForappArray2, strForappArray3, nIndentLen, dApp);
                        strCode = StringUtils.AddCode(strCode, "Next x", nIndentLen -= Constants.INDENT_LEN);
                        break;
                    #endregion

                    #region External Links
                    case Enum_Loops.ExternalLinks:
                        // ar receives ActiveWorkbook.LinkSources for Excel links. On Error Resume
                        // Next is written before the loop, so run-time errors from there to the
                        // end of the generated procedure are skipped rather than stopping it.
                        strCode = StringUtils.AddCode(strCode, "Dim ar As Variant", nIndentLen);
                        strCode = StringUtils.AddCode(strCode, "Dim i As Integer", nIndentLen, 2);
                        strCode = StringUtils.AddCode(strCode, "ar = ActiveWorkbook.LinkSources(Type:=xlLinkTypeExcelLinks)", nIndentLen, 2);
                        strCode = StringUtils.AddCode(strCode, "On Error Resume Next", nIndentLen, 2);

                        // The += inside the call moves the For line one level deeper than the
                        // declarations before writing it, and the body gets a second level. Next i
                        // undoes only the second level, so the finished loop stays one level in
                        // from its Dim lines.
                        strCode = StringUtils.AddCode(strCode, "For i = 1 to UBound(ar)", nIndentLen += Constants.INDENT_LEN);

                        string strForExtLink1 = MakeCrtCodeForExternalLink(loopCriteria1, nIndentLen);
                        string strForExtLink2 = MakeCrtCodeForExternalLink(loopCriteria2, nIndentLen);
                        string strForExtLink3 = MakeCrtCodeForExternalLink(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dSuper = new DelegateAddCodeForAction(AddCodeForExternalLinks);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bSuper = GenerateCrtCode(strForExtLink1, strForExtLink2, strForExtLink3, nIndentLen, dSuper);
                        strCode = StringUtils.AddCode(strCode, "Next i", nIndentLen -= Constants.INDENT_LEN);
                        break;
                               #endregion

                    #region Named Ranges
                    case Enum_Loops.NamedRanges:
                        // This walks the Names collection. Here cbxSheet positions filter by scope
                        // rather than choose a sheet: position 0 keeps names whose Parent is a
                        // worksheet, position 1 keeps those whose Parent is the workbook, and
                        // position 2 writes no filter.
                        strCode = StringUtils.AddCode(strCode, "Dim nm As Name", nIndentLen, 2);


                        // As for external links, the For line is written one level in from the Dim
                        // line.
                        strCode = StringUtils.AddCode(strCode, "For Each nm In Names", nIndentLen += Constants.INDENT_LEN);

                        if (cbxSheet.SelectedIndex == 0)
                        {
                            // The If line goes one level deeper than the For line, and the body is
                            // raised once more before GenerateCrtCode.
                            strCode = StringUtils.AddCode(strCode, "If TypeOf nm.Parent Is Worksheet Then", nIndentLen += Constants.INDENT_LEN);
                        }
                        else if(cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "If TypeOf nm.Parent Is Workbook Then", nIndentLen += Constants.INDENT_LEN);
                        }

                        string strForNamed1 = MakeCrtCodeForNamedRange(loopCriteria1, nIndentLen);
                        string strForNamed2 = MakeCrtCodeForNamedRange(loopCriteria2, nIndentLen);
                        string strForNamed3 = MakeCrtCodeForNamedRange(loopCriteria3, nIndentLen);
                        DelegateAddCodeForAction dNamed = new DelegateAddCodeForAction(AddCodeForNamedRangesAction);
                        nIndentLen += Constants.INDENT_LEN;

                        bool bNamed = GenerateCrtCode(strForNamed1, strForNamed2, strForNamed3, nIndentLen, dNamed);

                        // End If is written for every position except 2; positions 0 and 1 opened
                        // an If above, so they close it here before Next nm.
                        if (cbxSheet.SelectedIndex != 2)
                        {
                            strCode = StringUtils.AddCode(strCode, "End If", nIndentLen -= Constants.INDENT_LEN);
                        }
                        strCode = StringUtils.AddCode(strCode, "Next nm", nIndentLen -= Constants.INDENT_LEN);
                        break;
                        #endregion
                }

                // This cleanup runs for every loop kind that reaches it. Trailing empty lines are
                // removed, then the text is passed through StringUtils.IndentCode before it
                // replaces the text box content. strCode itself keeps the form without that extra
                // indent.
                strCode = StringUtils.RemoveLastEmptyLines(strCode);

                string sCode = StringUtils.IndentCode(strCode, 1, Constants.INDENT_LEN);

                txtLoopCode.Text = sCode;

            }
        }
    }
}
