/*
 * Turns three settings objects into the text of an Excel VBA loop. LoopThrough picks what is
 * looped over and in which sheet scope, LoopCriteria supplies an optional If condition, and
 * LoopAction supplies the statement run for each item. GenerateCode clears the static strCode
 * buffer and writes the declarations and loop header for the chosen kind. It asks the matching
 * MakeCrtCodeFor* method for the condition text and hands that text, with the matching
 * AddCodeFor*Action delegate, to GenerateCrtCode, which appends the body. GenerateCode then closes
 * the opened blocks and returns the buffer; every helper appends to that one static buffer at the
 * indent ns it is given.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValneTec.UserCtrl;
using Newtonsoft.Json.Serialization;

namespace ValneTec.Utils
{
    /// <summary>
    /// All members are static and share the strCode field, so each GenerateCode call starts by
    /// clearing it, and the emitting helpers only give meaningful output while a GenerateCode call
    /// is running.
    /// </summary>
    class CsLoopBuilder
    {
        /// <summary>
        /// Shared signature of the AddCodeFor*Action methods. GenerateCode assigns the one that
        /// fits the loop kind and passes it to GenerateCrtCode, which calls it with the indent at
        /// which the action's lines must start.
        /// </summary>
        delegate void DelegateAddCodeForAction(LoopAction action, int ns);

        /// <summary>
        /// Running text of the generated code. StringUtils.AddCode is given the current text and
        /// its result is stored back here, so every emitting method reads and replaces this field
        /// instead of returning its own lines.
        /// </summary>
        private static string strCode = "";

        /// <summary>
        /// A loop kind with no case in the switch returns the empty string, because strCode is
        /// cleared first. Example for a Sheets loop with a Delete action and no criteria: a Dim
        /// line for ws, For Each ws In Worksheets, the three Delete lines one level deeper, then
        /// Next ws.
        /// </summary>
        public static string GenerateCode(LoopThrough through, LoopAction action, LoopCriteria criteria)
        {
            strCode = "";
            // Indent of the outermost generated lines. Each opened For, For Each or If adds 4, and
            // each closing line subtracts 4 before it is written, so a closing line lands at the
            // indent of the line that opened it.
            int ns = 2;
            // Stays -1 unless the loop is over cells and the action deletes rows or columns; then
            // it holds that action index, which switches the Cells case from a For Each loop to
            // numbered row and column loops.
            int actIndex = -1;

            /* Cells loop only */
            actIndex = CheckActionIndex(through, action);

            string strCrtCode;
            DelegateAddCodeForAction AddCodeForAction;

            // The selected index of the loop combo box is cast straight to Enum_Loops, so the
            // order of the combo's items must match the order of the enum's members.
            switch ((Enum_Loops)through.CbxLoopsSelectedIndex)
            {
                case Enum_Loops.Cells:
                    // Without a delete action the loop is a plain For Each over the range, so only
                    // Cell and ws are declared; the delete forms also need rng, the counters i and
                    // j and the four row and column bounds.
                    if (actIndex == -1)
                        strCode = StringUtils.AddCode(strCode, "Dim Cell As Range, ws As Worksheet", ns, 2);
                    else
                    {
                        // These declarations pair with the Set rng and bound lines written further
                        // down under the same actIndex test; both blocks must change together.
                        strCode = StringUtils.AddCode(strCode, "Dim Cell As Range, ws As Worksheet, rng As Range", ns);
                        strCode = StringUtils.AddCode(strCode, "Dim i As Long, j As Long", ns);
                        strCode = StringUtils.AddCode(strCode, "Dim nStartRow As Long, nLastRow As Long", ns);
                        strCode = StringUtils.AddCode(strCode, "Dim nStartCol As Long, nLastCol As Long", ns, 2);
                    }

                    // Sheet scope: index 1 wraps everything in For Each ws In Worksheets and
                    // raises the indent, index 0 binds ws to the active sheet, and any other index
                    // binds it to the sheet named in the combo. Only index 1 opens a block, so
                    // only index 1 later writes Next ws.
                    if (through.CbxSheetSelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", ns);
                        ns += 4;
                    }
                    else if (through.CbxSheetSelectedIndex == 0)
                    {
                        // ActiveSheet is resolved when the generated macro runs, so the loop works
                        // on whatever sheet is active at that moment.
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", ns, 2);
                    }
                    else
                    {
                        // The combo text is trimmed and quoted before it goes into Sheets(...); a
                        // name that the workbook does not contain makes the generated macro stop
                        // with a run-time error.
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", ns, 2);
                    }

                    // Splits the start and end cells into column and row text. For a typed range
                    // "B3" and End Cell "D10", first_r becomes "B", first_c "3", end_c "D" and
                    // end_n "10"; the defaults A and 1 stand when a text is empty.
                    string strRange = "";
                    string tempStr = through.TxtRangeText.Trim();
                    string first_r = "A";      // 'Start Cell' Column
                    string first_c = "1";      // 'Start Cell' Row
                    string end_r = through.CbxEndCellText.Trim();
                    string end_c = "A";        // 'End Cell' Column
                    string end_n = "1";        // 'End Cell' Row
                    int idx_;

                    // With an empty range box the start cell keeps its A and 1 defaults and
                    // tempStr stays empty, which the range expressions below then embed as it is.
                    if (tempStr.Length > 0)
                    {
                        // With an "A1:B5" style entry only the part before the colon is kept,
                        // e.g. "$A$1:$B$5" becomes "$A$1".
                        if (tempStr.Contains(":"))
                        {
                            idx_ = tempStr.IndexOf(":", 0);
                            tempStr = tempStr.Substring(0, idx_);
                        }
                        // Keeps every character that is neither a digit nor '-', so letters and
                        // '$' signs stay. "$A$1" gives "$A$", and removing that from the text
                        // leaves "1" as the row; text made only of digits leaves first_r empty and
                        // first_c at its default of 1.
                        first_r = new string(tempStr.Where(c => (c != '-' && (c < '0' || c > '9'))).ToArray());      // 'Start Cell' Column
                        if (first_r != "")
                            first_c = tempStr.Replace(first_r, "");      // 'Start Cell' Row
                    }

                    // Same split for the end cell, but of an "A1:B5" entry the part after the colon
                    // is kept; the special "Last ..." texts contain no colon and run through it
                    // harmlessly, since end_r itself is only compared afterwards.
                    if (end_r.Length > 0)
                    {
                        if (end_r.Contains(":"))
                        {
                            idx_ = end_r.IndexOf(":", 0);
                            end_r = end_r.Substring(idx_ + 1);
                        }
                        // A fixed end cell such as "$D$10" splits the same way into "$D$" and
                        // "10", and these two parts are joined again when strRange is built.
                        end_c = new string(end_r.Where(c => (c != '-' && (c < '0' || c > '9'))).ToArray());     // 'End Cell' Column
                        if (end_c != "")
                            end_n = end_r.Replace(end_c, "");            // 'End Cell' Row
                    }

                    // The three special End Cell texts are matched exactly, case and spacing
                    // included; any other text falls through to the last branch and is treated as
                    // a cell address.
                    if (end_r == "Last Row in 'Start Cell' Column")
                    {
                        // Finds the last filled row by starting at row 1048576 of the start
                        // column, the last worksheet row, and going up with End(xlUp). With start
                        // cell "B3" the range becomes the quoted "B3:B" joined with & nLastRow, so
                        // the address is completed when the macro runs.
                        strCode = StringUtils.AddCode(strCode, "nLastRow = ws.Range(" + StringUtils.PutQuote(first_r + "1048576") + ").End(xlUp).Row", ns);
                        strRange = StringUtils.PutQuote(tempStr + ":" + first_r) + " & nLastRow";
                    }
                    else if (end_r == "Last Column in 'Start Cell' Row")
                    {
                        // Mirrors the row case along the start row: starts at column XFD, the last
                        // worksheet column, and goes left with End(xlToLeft) to the last filled
                        // column.
                        strCode = StringUtils.AddCode(strCode, "nLastCol = ws.Range(" + StringUtils.PutQuote("XFD" + first_c) + ").End(xlToLeft).Column", ns);
                        strCode = StringUtils.AddCode(strCode, "Dim colLetter as String", ns);
                        // Turns the column number into letters by splitting an address on "$": for
                        // nLastCol 5, Cells(1, 5).Address is "$E$1", the split gives "", "E" and
                        // "1", and item 1 is "E".
                        strCode = StringUtils.AddCode(strCode, "colLetter = Split(Cells(1, nLastCol).Address, " + StringUtils.PutQuote("$") + ")(1)", ns);
                        // For start cell "B3" this gives the quoted "B3:" & colLetter & the quoted
                        // "3", which reads as B3:E3 when colLetter is "E".
                        strRange = StringUtils.PutQuote(tempStr + ":") + " & colLetter & " + StringUtils.PutQuote(first_c);
                    }
                    else if (end_r == "Last 'Used Cell' in Sheet")
                    {
                        // Uses the two-argument Range form: from the whole typed range text,
                        // trimmed, to the sheet's last used cell as found by
                        // SpecialCells(xlCellTypeLastCell).
                        strRange = StringUtils.PutQuote(through.TxtRangeText.Trim()) + ",ws.UsedRange.SpecialCells(xlCellTypeLastCell)";
                    }
                    else
                    {
                        // Otherwise a fixed End Cell value is joined to the start cell; with no
                        // End Cell the typed range text is used as is.
                        if (end_r.Length > 0)
                            strRange = StringUtils.PutQuote(tempStr + ":" + end_c + end_n);
                        else
                            strRange = StringUtils.PutQuote(through.TxtRangeText.Trim());
                    }


                    // The delete loops address cells by row and column number, so the range is
                    // resolved once into bounds. For B3:D10, nStartRow is 3, Rows.Count 8 gives
                    // nLastRow 3 + 8 - 1 = 10, nStartCol is 2, and Columns.Count 3 gives nLastCol
                    // 4.
                    if (actIndex != -1)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set rng = ws.Range(" + strRange + ")", ns);
                        strCode = StringUtils.AddCode(strCode, "nStartRow = rng.Row", ns);
                        strCode = StringUtils.AddCode(strCode, "nLastRow = nStartRow + rng.Rows.Count - 1", ns);
                        strCode = StringUtils.AddCode(strCode, "nStartCol = rng.Column", ns);
                        strCode = StringUtils.AddCode(strCode, "nLastCol = nStartCol + rng.Columns.Count - 1", ns, 2);
                    }

                    // Rows run bottom to top because deleting a row shifts the rows below it up;
                    // going upward, the rows still to be visited keep their numbers. The inner
                    // loop walks the columns of row i, and the Exit For written after the delete
                    // leaves that inner loop.
                    if (actIndex == (int)Enum_Actions_Cell.RowDelete)
                    {
                        strCode = StringUtils.AddCode(strCode, "For i = nLastRow To nStartRow Step -1", ns);
                        ns += 4;
                        strCode = StringUtils.AddCode(strCode, "For j = nStartCol To nLastCol", ns);
                        ns += 4;
                        strCode = StringUtils.AddCode(strCode, "Set Cell = ws.Cells(i, j)", ns);
                    }
                    else if (actIndex == (int)Enum_Actions_Cell.ColumnDelete)
                    {
                        // Same scheme turned sideways: columns run right to left so deleting one
                        // does not renumber the columns still to come, and rows form the inner
                        // loop.
                        strCode = StringUtils.AddCode(strCode, "For j = nLastCol To nStartCol Step -1", ns);
                        ns += 4;
                        strCode = StringUtils.AddCode(strCode, "For i = nStartRow To nLastRow", ns);
                        ns += 4;
                        strCode = StringUtils.AddCode(strCode, "Set Cell = ws.Cells(i, j)", ns);
                    }
                    else
                    {
                        // Without a delete action the loop is a For Each over the same range
                        // expression, so Cell is set by VBA and no counters are needed.
                        strCode = StringUtils.AddCode(strCode, "For Each Cell In ws.Range(" + strRange + ")", ns);
                        ns += 4;
                    }

                    // The condition text is built before the body is written; MakeCrtCodeForCell
                    // returns an empty string when the criteria object is disabled.
                    strCrtCode = MakeCrtCodeForCell(criteria, ns);
                    AddCodeForAction = AddCodeForCellAction;

                    // GenerateCrtCode writes either the bare action or the action inside an If
                    // block, depending on the Define Criteria check box; its boolean result is not
                    // used in this case or in any of the others.
                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    if (actIndex == (int)Enum_Actions_Cell.RowDelete)
                    {
                        // The compound ns -= 4 runs before AddCode receives it, so each Next is
                        // written at the indent of its For; closing j before i mirrors opening i
                        // before j.
                        strCode = StringUtils.AddCode(strCode, "Next j", ns -= 4);
                        strCode = StringUtils.AddCode(strCode, "Next i", ns -= 4);
                    }
                    else if (actIndex == (int)Enum_Actions_Cell.ColumnDelete)
                    {
                        // For column deletes the rows loop is the inner one, so Next i closes
                        // first and Next j second.
                        strCode = StringUtils.AddCode(strCode, "Next i", ns -= 4);
                        strCode = StringUtils.AddCode(strCode, "Next j", ns -= 4);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Next Cell", ns -= 4);
                    }

                    // Closes the For Each ws that only sheet index 1 opened, bringing the indent
                    // back to where the sheet loop started.
                    if (through.CbxSheetSelectedIndex == 1)
                        strCode = StringUtils.AddCode(strCode, "Next ws", ns -= 4);

                    break;


                // The Sheets loop always covers every worksheet; the sheet scope combo is not read
                // in this case.
                case Enum_Loops.Sheets:
                    strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", ns, 2);
                    strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", ns);

                    // Sheet criteria compare ws.Name; MakeCrtCodeForSheet is called before ns is
                    // raised, and the body is written at the raised indent.
                    strCrtCode = MakeCrtCodeForSheet(criteria, ns);
                    AddCodeForAction = AddCodeForSheetAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next ws", ns -= 4);
                    break;


                // Loops over every open workbook in the Workbooks collection; criteria compare
                // wb.Name.
                case Enum_Loops.Workbooks:
                    strCode = StringUtils.AddCode(strCode, "Dim wb As Workbook", ns, 2);
                    strCode = StringUtils.AddCode(strCode, "For Each wb In Workbooks", ns);

                    strCrtCode = MakeCrtCodeForWorkbook(criteria, ns);
                    AddCodeForAction = AddCodeForWorkbookAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next wb", ns -= 4);
                    break;


                // Shapes, charts, pivot tables and tables share one layout: declare the item
                // variable and ws, apply the sheet scope, open For Each over the sheet's
                // collection, write the body one level deeper, then close the item loop and, for
                // sheet index 1, the sheet loop.
                case Enum_Loops.Shapes:
                    strCode = StringUtils.AddCode(strCode, "Dim shp As Shape, ws As Worksheet", ns, 2);
                    if (through.CbxSheetSelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", ns);
                        ns += 4;
                    }
                    else if (through.CbxSheetSelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", ns, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", ns, 2);
                    }

                    // When all sheets are chosen, this line is already one level deeper, inside
                    // For Each ws.
                    strCode = StringUtils.AddCode(strCode, "For Each shp In ws.Shapes", ns);

                    strCrtCode = MakeCrtCodeForShape(criteria, ns);
                    AddCodeForAction = AddCodeForShapeAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next shp", ns -= 4);

                    if (through.CbxSheetSelectedIndex == 1)
                        strCode = StringUtils.AddCode(strCode, "Next ws", ns -= 4);

                    break;

                // Charts are reached through ws.ChartObjects, so cht is the embedded chart
                // container on the sheet and not a chart sheet.
                case Enum_Loops.Charts:
                    strCode = StringUtils.AddCode(strCode, "Dim cht As ChartObject, ws As Worksheet", ns, 2);
                    if (through.CbxSheetSelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", ns);
                        ns += 4;
                    }
                    else if (through.CbxSheetSelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", ns, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", ns, 2);
                    }

                    strCode = StringUtils.AddCode(strCode, "For Each cht In ws.ChartObjects", ns);

                    strCrtCode = MakeCrtCodeForChart(criteria, ns);
                    AddCodeForAction = AddCodeForChartAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next cht", ns -= 4);

                    if (through.CbxSheetSelectedIndex == 1)
                        strCode = StringUtils.AddCode(strCode, "Next ws", ns -= 4);

                    break;

                // Same scope handling as shapes; pivot tables are read from each sheet's
                // PivotTables collection.
                case Enum_Loops.PivotTables:
                    strCode = StringUtils.AddCode(strCode, "Dim pvt As PivotTable, ws As Worksheet", ns, 2); 
                    if (through.CbxSheetSelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", ns);
                        ns += 4;
                    }
                    else if (through.CbxSheetSelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", ns, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", ns, 2);
                    }

                    strCode = StringUtils.AddCode(strCode, "For Each pvt In ws.PivotTables", ns);

                    strCrtCode = MakeCrtCodeForPivotTable(criteria, ns);
                    AddCodeForAction = AddCodeForPivotTableAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next pvt", ns -= 4);

                    if (through.CbxSheetSelectedIndex == 1)
                        strCode = StringUtils.AddCode(strCode, "Next ws", ns -= 4);

                    break;

                // Tables are the sheet's ListObjects, declared as ListObject and looped the same
                // way as shapes.
                case Enum_Loops.Tables:
                    strCode = StringUtils.AddCode(strCode, "Dim tbl As ListObject, ws As Worksheet", ns, 2);
                    if (through.CbxSheetSelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", ns);
                        ns += 4;
                    }
                    else if (through.CbxSheetSelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", ns, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(through.CbxSheetText.Trim()) + ")", ns, 2);
                    }

                    strCode = StringUtils.AddCode(strCode, "For Each tbl In ws.ListObjects", ns);

                    strCrtCode = MakeCrtCodeForTable(criteria, ns);
                    AddCodeForAction = AddCodeForTableAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next tbl", ns -= 4);

                    if (through.CbxSheetSelectedIndex == 1)
                        strCode = StringUtils.AddCode(strCode, "Next ws", ns -= 4);

                    break;

                // Number loop: start, end and step come from text boxes and fall back to 1, 10 and
                // 1 when a text does not parse as a double.
                case Enum_Loops.Numbers:
                    double nStartNo = 1;
                    double nEndNo = 10;
                    double nStep = 1;
                    bool step_is_int = true;

                    if (!double.TryParse(through.TxtStartNumberText, out nStartNo))
                    {
                        nStartNo = 1;
                    }
                    if (!double.TryParse(through.TxtEndNumberText, out nEndNo))
                    {
                        nEndNo = 10;
                    }
                    if(!double.TryParse(through.TxtStepText, out nStep))
                    {
                        nStep = 1;
                    }
                    // A step counts as whole when casting it to int leaves it unchanged: 2.0 is
                    // whole, 0.5 is not. A whole step makes n a Long, a fractional one a Double.
                    step_is_int = ((nStep == (int)nStep) || (nStep == (int)(nStep))) ? true : false;

                    // Start and end are written with the invariant culture, so a value such as
                    // 1.5 always prints with a dot.
                    string strRange_ = "For n = " + nStartNo.ToString(CultureInfo.InvariantCulture) + " To " + nEndNo.ToString(CultureInfo.InvariantCulture);
                    // The Step clause is left out for a step of exactly 1. Examples: start 1, end
                    // 10, step 2 gives "For n = 1 To 10 Step 2"; step 0.5 gives " Step 0.5" with n
                    // declared As Double; step -1 gives " Step -1".
                    string strStep_ = (step_is_int && nStep == 1) ? "" : " Step " + (step_is_int ? ((int)nStep).ToString() : nStep.ToString(CultureInfo.InvariantCulture));

                    // When the action is Count, a counter m is declared and set to 0 before the
                    // loop; the test reads only ActIndex.
                    bool bCounter = (action.ActIndex == (int)Enum_Actions_Number.Count);
                    string strCounterVar = "";

                    if (bCounter)
                    {
                        strCounterVar += ", m As Long";
                    }

                    // Example with a whole step and the Count action: "Dim n As Long, m As Long",
                    // then "m = 0" on the next line.
                    strCode = StringUtils.AddCode(strCode, "Dim n As " + (step_is_int ? "Long" : "Double") + strCounterVar, ns, 2);
                    if (bCounter)
                    {
                        strCode = StringUtils.AddCode(strCode, "m = 0", ns);
                    }
                    strCode = StringUtils.AddCode(strCode, "", ns);
                    strCode = StringUtils.AddCode(strCode, strRange_ + strStep_, ns);

                    // Number criteria compare n directly, with the value written unquoted.
                    strCrtCode = MakeCrtCodeForNumber(criteria, ns);
                    AddCodeForAction = AddCodeForNumberAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next n", ns -= 4);

                    break;

                // The array loop runs x from LBound to UBound of MyArray, so it suits arrays of
                // any lower bound; only x is declared here and MyArray is referenced by name.
                case Enum_Loops.ArrayItems:
                    strCode = StringUtils.AddCode(strCode, "Dim x As Long", ns, 2);
                    strCode = StringUtils.AddCode(strCode, "For x = LBound(MyArray) To UBound(MyArray)", ns);

                    strCrtCode = MakeCrtCodeForArrayItem(criteria, ns);
                    AddCodeForAction = AddCodeForArrayItemAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next x", ns -= 4);

                    break;

                // ar receives the active workbook's Excel link sources and the loop runs i from 1
                // to UBound(ar). On Error Resume Next is written before the loop, so run-time
                // errors inside the loop and its body do not halt the macro.
                case Enum_Loops.ExternalLinks:
                    strCode = StringUtils.AddCode(strCode, "Dim ar As Variant", ns);
                    strCode = StringUtils.AddCode(strCode, "Dim i As Integer", ns, 2);
                    strCode = StringUtils.AddCode(strCode, "ar = ActiveWorkbook.LinkSources(Type:=xlLinkTypeExcelLinks)", ns, 2);
                    strCode = StringUtils.AddCode(strCode, "On Error Resume Next", ns, 2);
                    // The ns += 4 inside this call indents the For line itself to 6, one level
                    // below the setup lines; the body goes to 10 and Next i comes back to 6.
                    strCode = StringUtils.AddCode(strCode, "For i = 1 to UBound(ar)", ns += 4);

                    strCrtCode = MakeCrtCodeForExternalLink(criteria, ns);
                    AddCodeForAction = AddCodeForExternalLinks;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    strCode = StringUtils.AddCode(strCode, "Next i", ns -= 4);

                    break;

                // Named ranges: the ns += 4 inside the next call writes For Each nm at indent 6.
                // Sheet index 0 keeps names whose Parent is a Worksheet, that is names scoped to a
                // sheet, index 1 keeps names scoped to the workbook, and index 2 adds no such
                // test.
                case Enum_Loops.NamedRanges:
                    strCode = StringUtils.AddCode(strCode, "Dim nm As Name", ns, 2);
                    strCode = StringUtils.AddCode(strCode, "For Each nm In Names", ns += 4);
                    if (through.CbxSheetSelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "If TypeOf nm.Parent Is Worksheet Then", ns += 4);
                    }
                    else if (through.CbxSheetSelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "If TypeOf nm.Parent Is Workbook Then", ns += 4);
                    }

                    strCrtCode = MakeCrtCodeForNamedRange(criteria, ns);
                    AddCodeForAction = AddCodeForNamedRangesAction;
                    ns += 4;

                    if (!GenerateCrtCode(strCrtCode, through, action, ns, AddCodeForAction)) { }

                    // Index 2 opened no Parent test, so End If is written only for the other
                    // indexes, before Next nm.
                    if (through.CbxSheetSelectedIndex != 2)
                    {
                        strCode = StringUtils.AddCode(strCode, "End If", ns -= 4);
                    }
                    strCode = StringUtils.AddCode(strCode, "Next nm", ns -= 4);
                    break;
            }

            return strCode;
        }

        /// <summary>
        /// Returns the action index only for a Cells loop whose action is RowDelete or
        /// ColumnDelete, and -1 in every other case; GenerateCode uses it to choose between
        /// numbered loops and For Each.
        /// </summary>
        private static int CheckActionIndex(LoopThrough through, LoopAction action)
        {
            if (through.CbxLoopsSelectedIndex == (int)Enum_Loops.Cells)
            {
                if (action.ActIndex == (int)Enum_Actions_Cell.RowDelete
                        || action.ActIndex == (int)Enum_Actions_Cell.ColumnDelete)
                {
                    return action.ActIndex;
                }
            }
            return -1;
        }
        /// <summary>
        /// Writes the statement for one cell, using the loop variable Cell. Like every
        /// AddCodeFor*Action method, it writes nothing when the action is disabled or its ActIndex
        /// has no case, which leaves an empty loop or an empty If block.
        /// </summary>
        private static void AddCodeForCellAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Cell)action.ActIndex)
            {
                case Enum_Actions_Cell.DoNothing:
                    break;

                case Enum_Actions_Cell.Clear:
                    strCode = StringUtils.AddCode(strCode, "Cell.Clear", ns);
                    break;

                case Enum_Actions_Cell.ClearContents:
                    strCode = StringUtils.AddCode(strCode, "Cell.ClearContents", ns);
                    break;

                // Fills Cell.Interior solid with action.ActColor, which is joined in as it is, so
                // it has to be a valid VBA colour value or expression.
                case Enum_Actions_Cell.Highlight:
                    strCode = StringUtils.AddCode(strCode, "With Cell.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                case Enum_Actions_Cell.Value:
                    // The value is always quoted through PutQuote here, even when it looks
                    // numeric, unlike criteria values, which are left bare when numeric.
                    strCode = StringUtils.AddCode(strCode, "Cell.Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                // Offset addresses a neighbour of Cell: ActRowOffset 0 and ActColOffset 1 give
                // Cell.Offset(0, 1), the cell to the right; negative numbers point up or left.
                case Enum_Actions_Cell.ValueOffset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset("
                        + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString()
                        + ").Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Cell.Formula:
                    strCode = StringUtils.AddCode(strCode, "Cell.Formula = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Cell.FormulaOffset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset("
                        + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString()
                        + ").Formula = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                // FormulaR1C1 takes the formula text in R1C1 notation, such as =R[-1]C+1 for the
                // cell above plus one.
                case Enum_Actions_Cell.FormulaR1C1:
                    strCode = StringUtils.AddCode(strCode, "Cell.FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Cell.FormulaR1C1Offset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset("
                        + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString()
                        + ").FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                // Inserting a row above Cell inside a For Each over the same range pushes the
                // remaining cells down as the loop continues.
                case Enum_Actions_Cell.RowInsert:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Insert", ns);
                    break;

                // Exit For leaves the inner column loop once the row is gone, so the remaining
                // columns of that row number, now holding the row shifted up, are not tested in
                // the same pass. It pairs with the numbered loops GenerateCode writes for
                // RowDelete.
                case Enum_Actions_Cell.RowDelete:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Delete", ns);
                    strCode = StringUtils.AddCode(strCode, "Exit For", ns);
                    break;

                case Enum_Actions_Cell.RowHide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Hidden = True", ns);
                    break;

                case Enum_Actions_Cell.RowUnhide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Hidden = False", ns);
                    break;

                case Enum_Actions_Cell.ColumnInsert:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Insert", ns);
                    break;

                // Same pairing for columns: Exit For leaves the inner row loop after the column is
                // deleted, and the outer loop moves on to the next column to the left.
                case Enum_Actions_Cell.ColumnDelete:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Delete", ns);
                    strCode = StringUtils.AddCode(strCode, "Exit For", ns);
                    break;

                case Enum_Actions_Cell.ColumnHide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = True", ns);
                    break;

                case Enum_Actions_Cell.ColumnUnhide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = False", ns);
                    break;

                // The macro text is written verbatim as one line, at the action indent, so it can
                // be any single VBA statement such as a procedure call.
                case Enum_Actions_Cell.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        private static void AddCodeForRowAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Row)action.ActIndex)
            {
                case Enum_Actions_Row.DoNothing:
                    break;

                case Enum_Actions_Row.Delete:
                    break;

                case Enum_Actions_Row.Insert:
                    break;

                case Enum_Actions_Row.Hide:
                    break;

                case Enum_Actions_Row.Unhide:
                    break;

                case Enum_Actions_Row.Clear:
                    break;

                case Enum_Actions_Row.Highlight:
                    break;

                case Enum_Actions_Row.AutoFit:
                    break;

                case Enum_Actions_Row.Resize:

                    break;
            }
        }
        /// <summary>
        /// Writes the statement for one worksheet, using the loop variable ws; disabled actions and
        /// indexes with no case write nothing.
        /// </summary>
        private static void AddCodeForSheetAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Sheet)action.ActIndex)
            {
                case Enum_Actions_Sheet.DoNothing:
                    break;

                // DisplayAlerts is switched off around the delete so Excel does not stop for its
                // confirmation prompt, and switched back on straight after.
                case Enum_Actions_Sheet.Delete:
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns);
                    strCode = StringUtils.AddCode(strCode, "ws.Delete", ns);
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = True", ns);
                    break;

                // Move and Copy share one line: ws.Copy or ws.Move, then ActBeforeOrAfter as the
                // named argument, then the target sheet. With ActByWhat set, the target is a
                // quoted sheet name; otherwise it is a sheet number.
                case Enum_Actions_Sheet.Move:
                case Enum_Actions_Sheet.Copy:
                    string strBeforeAfter = action.ActBeforeOrAfter;
                    bool strByWhat = action.ActByWhat;
                    string strWhichSheet = action.ActByWhichsheet;
                    string code = action.ActIndex == (int)Enum_Actions_Sheet.Copy ? "Copy" : "Move";
                    if (strByWhat)
                    {
                        strWhichSheet = StringUtils.PutQuote(strWhichSheet);
                    }
                    else
                    {
                        // A number field that is not numeric falls back: "Last Sheet", in any
                        // letter case and with outer spaces ignored, becomes Sheets.Count; any
                        // other text becomes 0.
                        if (!StringUtils.IsNumeric(strWhichSheet))
                        {
                            if (strWhichSheet.ToLower().Trim() == "last sheet")
                                strWhichSheet = "Sheets.Count";
                            else
                                strWhichSheet = "0";
                        }
                    }
                    // Example: After, by number, with "last sheet" gives ws.Copy
                    // After:=Sheets(Sheets.Count); by name with "Data" gives the quoted name
                    // inside Sheets(...).
                    strCode = StringUtils.AddCode(strCode, "ws." + code + " " + strBeforeAfter + ":=Sheets(" + strWhichSheet + ")", ns);
                    break;

                case Enum_Actions_Sheet.Hide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = False", ns);
                    break;

                case Enum_Actions_Sheet.Unhide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = True", ns);
                    break;

                // xlVeryHidden hides the sheet so that it cannot be shown again from Excel's
                // Unhide dialog, only by code setting Visible.
                case Enum_Actions_Sheet.VeryHidden:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = xlVeryHidden", ns);
                    break;

                case Enum_Actions_Sheet.Rename:
                    strCode = StringUtils.AddCode(strCode, "ws.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Sheet.Protect:
                    strCode = StringUtils.AddCode(strCode, "ws.Protect " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Sheet.Unprotect:
                    strCode = StringUtils.AddCode(strCode, "ws.Unprotect " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                // Writes a call passing ws to a routine named SaveAsPDF; the next three cases
                // follow the same pattern with their own routine names.
                case Enum_Actions_Sheet.SaveAsPDF:
                    strCode = StringUtils.AddCode(strCode, "SaveAsPDF(ws)", ns);
                    break;

                case Enum_Actions_Sheet.SaveAsPDFandEmail:
                    strCode = StringUtils.AddCode(strCode, "SaveAsPDF_Email(ws)", ns);
                    break;

                case Enum_Actions_Sheet.SaveAsOwnXLSX:
                    strCode = StringUtils.AddCode(strCode, "SaveAsOwnXLSX(ws)", ns);
                    break;

                case Enum_Actions_Sheet.SaveASOwnXLSXEmail:
                    strCode = StringUtils.AddCode(strCode, "SaveAsOwnXLSX_Email(ws)", ns);
                    break;

                // ActiveWindow shows only the active sheet, so ws is activated first. Any existing
                // freeze is removed before SplitColumn and SplitRow are set: ActColOffset 1 and
                // ActRowOffset 2 freeze column A and rows 1 to 2.
                case Enum_Actions_Sheet.FreezePanes:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns);
                    strCode = StringUtils.AddCode(strCode, "With ActiveWindow", ns);
                    strCode = StringUtils.AddCode(strCode, "    If .FreezePanes Then .FreezePanes = False", ns);
                    strCode = StringUtils.AddCode(strCode, "    .SplitColumn = " + action.ActColOffset.ToString(), ns);
                    strCode = StringUtils.AddCode(strCode, "    .SplitRow = " + action.ActRowOffset.ToString(), ns);
                    strCode = StringUtils.AddCode(strCode, "    .FreezePanes = True", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                // Also activates ws first, since FreezePanes is a property of the window showing
                // the active sheet.
                case Enum_Actions_Sheet.UnFreezePanes:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns);
                    strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = False", ns);
                    break;

                case Enum_Actions_Sheet.Activate:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns);
                    break;

                case Enum_Actions_Sheet.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Writes the statement for one open workbook, using the loop variable wb.
        /// </summary>
        private static void AddCodeForWorkbookAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Workbook)action.ActIndex)
            {
                case Enum_Actions_Workbook.DoNothing:
                    break;

                // SaveChanges:=True saves the workbook before closing it; the next case closes
                // without saving and without asking.
                case Enum_Actions_Workbook.CloseWithSaving:
                    strCode = StringUtils.AddCode(strCode, "wb.Close SaveChanges:=True", ns);
                    break;

                case Enum_Actions_Workbook.CloseWithoutSaving:
                    strCode = StringUtils.AddCode(strCode, "wb.Close SaveChanges:=False", ns);
                    break;

                case Enum_Actions_Workbook.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Writes the statement for one shape; Shape.Visible takes the Office constants msoTrue and
        /// msoFalse.
        /// </summary>
        private static void AddCodeForShapeAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Object)action.ActIndex)
            {
                case Enum_Actions_Object.DoNothing:
                    break;

                case Enum_Actions_Object.Delete:
                    strCode = StringUtils.AddCode(strCode, "shp.Delete", ns);
                    break;

                case Enum_Actions_Object.Rename:
                    strCode = StringUtils.AddCode(strCode, "shp.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Object.Show:
                    strCode = StringUtils.AddCode(strCode, "shp.Visible = msoTrue", ns);
                    break;

                case Enum_Actions_Object.Hide:
                    strCode = StringUtils.AddCode(strCode, "shp.Visible = msoFalse", ns);
                    break;

                case Enum_Actions_Object.Select:
                    strCode = StringUtils.AddCode(strCode, "shp.Select", ns);
                    break;

                case Enum_Actions_Object.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Writes the statement for one ChartObject; its Visible property takes plain True and
        /// False, unlike the shape case.
        /// </summary>
        private static void AddCodeForChartAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Object)action.ActIndex)
            {
                case Enum_Actions_Object.DoNothing:
                    break;

                case Enum_Actions_Object.Delete:
                    strCode = StringUtils.AddCode(strCode, "cht.Delete", ns);
                    break;

                case Enum_Actions_Object.Rename:
                    strCode = StringUtils.AddCode(strCode, "cht.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Object.Show:
                    strCode = StringUtils.AddCode(strCode, "cht.Visible = True", ns);
                    break;

                case Enum_Actions_Object.Hide:
                    strCode = StringUtils.AddCode(strCode, "cht.Visible = False", ns);
                    break;

                case Enum_Actions_Object.Select:
                    strCode = StringUtils.AddCode(strCode, "cht.Select", ns);
                    break;

                case Enum_Actions_Object.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Uses Enum_Actions_PivotTable instead of the shared object enum, since pivot tables offer
        /// a Refresh choice as well.
        /// </summary>
        private static void AddCodeForPivotTableAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_PivotTable)action.ActIndex)
            {
                case Enum_Actions_PivotTable.DoNothing:
                    break;

                case Enum_Actions_PivotTable.Delete:
                    strCode = StringUtils.AddCode(strCode, "pvt.ClearTable", ns);
                    break;

                case Enum_Actions_PivotTable.Rename:
                    strCode = StringUtils.AddCode(strCode, "pvt.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_PivotTable.Show:
                    strCode = StringUtils.AddCode(strCode, "pvt.Hidden = False", ns);
                    break;

                case Enum_Actions_PivotTable.Hide:
                    strCode = StringUtils.AddCode(strCode, "pvt.Hidden = True", ns);
                    break;

                case Enum_Actions_PivotTable.Select:
                    // TableRange1 is the pivot table's range without the page fields, so only that
                    // area is selected.
                    strCode = StringUtils.AddCode(strCode, "pvt.TableRange1.Select", ns);
                    break;
                case Enum_Actions_PivotTable.Refresh:
                    strCode = StringUtils.AddCode(strCode, "pvt.RefreshTable", ns);
                    break;
                
                case Enum_Actions_PivotTable.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Reuses Enum_Actions_Object for ListObject tables; here the Show and Hide choices turn
        /// the total row on and off through ShowTotals.
        /// </summary>
        private static void AddCodeForTableAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Object)action.ActIndex)
            {
                case Enum_Actions_Object.DoNothing:
                    break;

                case Enum_Actions_Object.Delete:
                    strCode = StringUtils.AddCode(strCode, "tbl.Delete", ns);
                    break;

                case Enum_Actions_Object.Rename:
                    strCode = StringUtils.AddCode(strCode, "tbl.Name = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_Object.Show:
                    strCode = StringUtils.AddCode(strCode, "tbl.ShowTotals = True", ns);
                    break;

                case Enum_Actions_Object.Hide:
                    strCode = StringUtils.AddCode(strCode, "tbl.ShowTotals = False", ns);
                    break;

                case Enum_Actions_Object.Select:
                    strCode = StringUtils.AddCode(strCode, "tbl.Range.Select", ns);
                    break;

                case Enum_Actions_Object.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Writes the statement for one value of n; Count adds 1 to a variable whose name is m
        /// followed by action.No.
        /// </summary>
        private static void AddCodeForNumberAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_Number)action.ActIndex)
            {
                case Enum_Actions_Number.DoNothing:
                    break;

                case Enum_Actions_Number.Count:
                    strCode = StringUtils.AddCode(strCode, "m" + action.No + " = m" + action.No + " + 1", ns);
                    break;

                case Enum_Actions_Number.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Values that StringUtils.IsNumeric accepts are written bare and the rest quoted through
        /// PutQuote, so SetValue with "5" writes MyArray(x) = 5 and with "abc" writes the quoted
        /// text.
        /// </summary>
        private static void AddCodeForArrayItemAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            string strValue = StringUtils.IsNumeric(action.ActValue) ? action.ActValue : StringUtils.PutQuote(action.ActValue);

            switch ((Enum_Actions_ArrayItem)action.ActIndex)
            {
                case Enum_Actions_ArrayItem.DoNothing:
                    break;

                case Enum_Actions_ArrayItem.SetValue:
                    strCode = StringUtils.AddCode(strCode, "MyArray(x) = " + strValue, ns);
                    break;

                case Enum_Actions_ArrayItem.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Writes the statement for one Name object, using nm.
        /// </summary>
        private static void AddCodeForNamedRangesAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_NamedRanges)action.ActIndex)
            {
                case Enum_Actions_NamedRanges.DoNothing:
                    break;

                case Enum_Actions_NamedRanges.Delete:
                    strCode = StringUtils.AddCode(strCode, "nm.Delete", ns);
                    break;

                // nm.Value holds the name's refers-to formula, in which Excel puts #REF! once the
                // referenced cells are gone; the delete is nested one level deeper inside that
                // InStr test.
                case Enum_Actions_NamedRanges.DeleteError:
                    strCode = StringUtils.AddCode(strCode, "If InStr(nm.Value, " + StringUtils.PutQuote("#REF!") + ") > 0 Then", ns);
                    strCode = StringUtils.AddCode(strCode, "nm.Delete", ns + 4);
                    strCode = StringUtils.AddCode(strCode, "End If", ns);
                    break;

                // RefersToRange raises a run-time error for a name that refers to a constant or
                // formula instead of a range.
                case Enum_Actions_NamedRanges.SetCellValue:
                    strCode = StringUtils.AddCode(strCode, "nm.RefersToRange.Value = " + StringUtils.PutQuote(action.ActValue), ns);
                    break;

                case Enum_Actions_NamedRanges.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Writes the statement for one link source, ar(i), which holds the linked file's path.
        /// </summary>
        private static void AddCodeForExternalLinks(LoopAction action, int ns)
        {
            if (!action.Enabled) return;

            switch ((Enum_Actions_ExternalLinks)action.ActIndex)
            {
                case Enum_Actions_ExternalLinks.DoNothing:
                    break;

                // BreakLink turns the formulas that use this link into their current values.
                case Enum_Actions_ExternalLinks.BreakLink:
                    strCode = StringUtils.AddCode(strCode, "ActiveWorkbook.BreakLink ar(i), xlLinkTypeExcelLinks", ns);
                    break;

                // Replace swaps every match of the find text in the path, and ChangeLink points
                // the link at the result; find "Old" and replace "New" turn a link to Old.xlsx
                // into a link to New.xlsx.
                case Enum_Actions_ExternalLinks.FindAndReplace:
                    strCode = StringUtils.AddCode(strCode, "ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), " + StringUtils.PutQuote(action.ActFindString) + ", " + StringUtils.PutQuote(action.ActReplaceString) + ")", ns);
                    break;

                case Enum_Actions_ExternalLinks.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }


        /// <summary>
        /// Builds the condition for the If around each cell; an empty result means no condition.
        /// The =, &lt;&gt;, &lt;, &gt;, &lt;= and &gt;= tests use strValue, while the Like tests
        /// wrap the raw CrtValue in * wildcards, so Contains "ab" gives Cell.Value Like the quoted
        /// "*ab*".
        /// </summary>
        private static string MakeCrtCodeForCell(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "";

            string crtValue = criteria.CrtValue;
            // A numeric value stays bare so it is compared as a number: Large with "5" gives
            // Cell.Value > 5, while Large with "x" compares against the quoted text.
            string strValue = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);

            switch ((Enum_Criteria_Item_Cell)criteria.CrtIndex)
            {
                case Enum_Criteria_Item_Cell.Value:

                    strTempCode2 = "Cell.Value";

                    // In VBA, Like is case-sensitive unless the module sets Option Compare Text,
                    // and ?, # and [ in the value act as pattern characters.
                    switch ((Enum_Comparison_Value)criteria.CmpIndex)
                    {
                        case Enum_Comparison_Value.Equals:
                            strCrtCode = strTempCode2 + " = " + strValue;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual:
                            strCrtCode = strTempCode2 + " <> " + strValue;
                            break;
                        case Enum_Comparison_Value.Large:
                            strCrtCode = strTempCode2 + " > " + strValue;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual:
                            strCrtCode = strTempCode2 + " >= " + strValue;
                            break;
                        case Enum_Comparison_Value.Small:
                            strCrtCode = strTempCode2 + " < " + strValue;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual:
                            strCrtCode = strTempCode2 + " <= " + strValue;
                            break;
                        case Enum_Comparison_Value.IsText:
                            strCrtCode = "WorksheetFunction.IsText(" + strTempCode2 + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith:
                            strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith:
                            strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith:
                            strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith:
                            strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.Contains:
                            strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain:
                            strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    break;


                // Odd and Even test the row number, so all cells of a row pass or fail together:
                // row 7 gives 7 Mod 2 = 1 and passes Odd.
                case Enum_Criteria_Item_Cell.Odd:
                    strCrtCode = "Cell.Row Mod 2 = 1";
                    break;

                case Enum_Criteria_Item_Cell.Even:
                    strCrtCode = "Cell.Row Mod 2 = 0";
                    break;

                // Keeps every CrtNth-th row: with CrtNth 3, rows 3, 6 and 9 pass.
                case Enum_Criteria_Item_Cell.nth:
                    strCrtCode = "Cell.Row Mod " + criteria.CrtNth + " = 0";
                    break;

                // A cell counts as hidden when its column width or its row height is 0, which is
                // what hiding a column or a row sets.
                case Enum_Criteria_Item_Cell.Hidden:
                    strCrtCode = "Cell.ColumnWidth = 0 Or Cell.RowHeight = 0";
                    break;

                case Enum_Criteria_Item_Cell.Visible:
                    strCrtCode = "Cell.ColumnWidth > 0 And Cell.RowHeight > 0";
                    break;

                case Enum_Criteria_Item_Cell.Comment:
                    // Comment is Nothing for a cell without a note, so Not ... Is Nothing passes
                    // only cells that have one.
                    strCrtCode = "Not Cell.Comment Is Nothing";
                    break;

                // VBA's IsNumeric is also true for an empty cell, whose Value is Empty, so blank
                // cells pass this test.
                case Enum_Criteria_Item_Cell.Number:
                    strCrtCode = "IsNumeric(Cell.Value) = True";
                    break;

                // IsDate is true for real dates and also for text that reads as a date.
                case Enum_Criteria_Item_Cell.Date:
                    strCrtCode = "IsDate(Cell.Value) = True";
                    break;

                case Enum_Criteria_Item_Cell.Text:
                    // IsText is false for numbers, dates and empty cells.
                    strCrtCode = "WorksheetFunction.IsText(Cell.Value)";
                    break;

                case Enum_Criteria_Item_Cell.Errors:
                    strCrtCode = "WorksheetFunction.IsError(Cell.Value)";
                    break;

                case Enum_Criteria_Item_Cell.Dups:
                    strCrtCode = "WorksheetFunction.CountIf({myRange}, Cell.Value) > 1";
                    break;
            }
            return strCrtCode;
        }

        private static string MakeCrtCodeForRowAndColumn(LoopCriteria criteria, int ns, bool bIsRow)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = bIsRow ? "iRow" : "iCol";


            string crtValue = criteria.CrtValue;
            string strValue = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);

            switch ((Enum_Criteria_Item_RowsAndColumns)criteria.CrtIndex)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    if (bIsRow) strTempCode2 = "iRow.Cells(1, " + criteria.CrtNth + ")";
                    else strTempCode2 = "iCol.Cells(" + criteria.CrtNth + ", 1)";

                    switch ((Enum_Comparison_Value)criteria.CmpIndex)
                    {
                        case Enum_Comparison_Value.Equals:
                            strCrtCode = strTempCode2 + " = " + strValue;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual:
                            strCrtCode = strTempCode2 + " <> " + strValue;
                            break;
                        case Enum_Comparison_Value.Large:
                            strCrtCode = strTempCode2 + " > " + strValue;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual:
                            strCrtCode = strTempCode2 + " >= " + strValue;
                            break;
                        case Enum_Comparison_Value.Small:
                            strCrtCode = strTempCode2 + " < " + strValue;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual:
                            strCrtCode = strTempCode2 + " <= " + strValue;
                            break;
                        case Enum_Comparison_Value.IsText:
                            strCrtCode = "WorksheetFunction.IsText(" + strTempCode2 + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith:
                            strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith:
                            strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith:
                            strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith:
                            strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.Contains:
                            strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain:
                            strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    break;

                case Enum_Criteria_Item_RowsAndColumns.Blank:
                    strCrtCode = "Application.WorksheetFunction.CountA(" + strTempCode2 + ") = 0";
                    break;

                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    strCrtCode = strTempCode2 + ".Row Mod 2 = 1";
                    break;

                case Enum_Criteria_Item_RowsAndColumns.Even:
                    strCrtCode = strTempCode2 + ".Row Mod 2 = 0";
                    break;

                case Enum_Criteria_Item_RowsAndColumns.nth:
                    if (crtValue.Trim() == "" || !StringUtils.IsNumeric(crtValue))
                    {
                        crtValue = "3";
                        criteria.CrtValue = crtValue;
                    }
                    strCrtCode = bIsRow ? "iRow.Row Mod " + crtValue + " = 0" : "iCol.Column Mod " + crtValue + " = 0";
                    break;

                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    strCrtCode = bIsRow ? "iRow.RowHeight = 0" : "iRow.RowHeight > 0";
                    break;

                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    strCrtCode = bIsRow ? "iCol.ColumnWidth = 0" : "iCol.ColumnWidth > 0";
                    break; 

            }
            return strCrtCode;
        }

        private static string MakeCrtCodeForRow(LoopCriteria criteria, int ns)
        {
            return MakeCrtCodeForRowAndColumn(criteria, ns, true);
        }
        private static string MakeCrtCodeForCol(LoopCriteria criteria, int ns)
        {
            return MakeCrtCodeForRowAndColumn(criteria, ns, false);
        }
        /// <summary>
        /// Builds the condition on the sheet name. Every value is quoted here, digits included, so
        /// Equals "10" gives ws.Name = "10" in quotes; a CmpIndex with no case gives an empty
        /// string.
        /// </summary>
        private static string MakeCrtCodeForSheet(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "ws.Name";


            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// Same eight name tests against wb.Name, which includes the file extension for a saved
        /// workbook, so EndsWith ".xlsm" matches macro-enabled workbooks.
        /// </summary>
        private static string MakeCrtCodeForWorkbook(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "wb.Name";

            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// CrtIndex 0 tests the shape name with the same eight comparisons as the other name
        /// builders; any other CrtIndex tests shp.Type against a shape-type constant chosen by
        /// CmpIndex, so the Picture choice gives shp.Type = msoPicture.
        /// </summary>
        private static string MakeCrtCodeForShape(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "";

            string crtValue = criteria.CrtValue;

            if (criteria.CrtIndex == 0)
            {
                strTempCode2 = "shp.Name";

                crtValue = criteria.CrtValue;

                switch ((Enum_Comparison_Name)criteria.CmpIndex)
                {
                    case Enum_Comparison_Name.Equals:
                        strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.BeginsWith:
                        strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.EndsWith:
                        strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.Contains:
                        strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotContain:
                        strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                }
            }
            else
            {
                // The CmpIndex here is cast to Enum_Comparison_Type, so the type combo's order
                // must match that enum. A CmpIndex with no case leaves crtValue at the user's
                // CrtValue, which is then written unquoted after the =.
                strTempCode2 = "shp.Type";

                switch ((Enum_Comparison_Type)criteria.CmpIndex)
                {
                    case Enum_Comparison_Type.AutoShape:
                        crtValue = "msoAutoShape";
                        break;
                    case Enum_Comparison_Type.Callout:
                        crtValue = "msoCallout";
                        break;
                    case Enum_Comparison_Type.Canvas:
                        crtValue = "msoCanvas";
                        break;
                    case Enum_Comparison_Type.Chart:
                        crtValue = "msoChart";
                        break;
                    case Enum_Comparison_Type.Comment:
                        crtValue = "msoComment";
                        break;
                    case Enum_Comparison_Type.ContentOfficeAddin:
                        crtValue = "msoContentApp";
                        break;
                    case Enum_Comparison_Type.Diagram:
                        crtValue = "msoDiagram";
                        break;
                    case Enum_Comparison_Type.EmbeddedOLEobject:
                        crtValue = "msoEmbeddedOLEObject";
                        break;
                    case Enum_Comparison_Type.FormControl:
                        crtValue = "msoFormControl";
                        break;
                    case Enum_Comparison_Type.Freeform:
                        crtValue = "msoFreeform";
                        break;
                    case Enum_Comparison_Type.Graphic:
                        crtValue = "msoGraphic";
                        break;
                    case Enum_Comparison_Type.Group:
                        crtValue = "msoGroup";
                        break;
                    case Enum_Comparison_Type.SmartArtGraphic:
                        crtValue = "msoIgxGraphic";
                        break;
                    case Enum_Comparison_Type.Ink:
                        crtValue = "msoInk";
                        break;
                    case Enum_Comparison_Type.InkComment:
                        crtValue = "msoInkComment";
                        break;
                    case Enum_Comparison_Type.Line:
                        crtValue = "msoLine";
                        break;
                    case Enum_Comparison_Type.LinkedGraphic:
                        crtValue = "msoLinkedGraphic";
                        break;
                    case Enum_Comparison_Type.LinkedOLEobject:
                        crtValue = "msoLinkedOLEObject";
                        break;
                    case Enum_Comparison_Type.LinkedPicture:
                        crtValue = "msoLinkedPicture";
                        break;
                    case Enum_Comparison_Type.Media:
                        crtValue = "msoMedia";
                        break;
                    case Enum_Comparison_Type.OLEControlObject:
                        crtValue = "msoOLEControlObject";
                        break;
                    case Enum_Comparison_Type.Picture:
                        crtValue = "msoPicture";
                        break;
                    case Enum_Comparison_Type.Placeholder:
                        crtValue = "msoPlaceholder";
                        break;
                    case Enum_Comparison_Type.ScriptAnchor:
                        crtValue = "msoScriptAnchor";
                        break;
                    case Enum_Comparison_Type.MixedShapeType:
                        crtValue = "msoShapeTypeMixed";
                        break;
                    case Enum_Comparison_Type.Table:
                        crtValue = "msoTable";
                        break;
                    case Enum_Comparison_Type.TextBox:
                        crtValue = "msoTextBox";
                        break;
                    case Enum_Comparison_Type.TextEffect:
                        crtValue = "msoTextEffect";
                        break;
                    case Enum_Comparison_Type.WebVideo:
                        crtValue = "msoWebVideo";
                        break; 
                }
                // The constant is written without quotes because it names a member of the Office
                // shape-type enumeration, not text.
                strCrtCode = strTempCode2 + " = " + crtValue;
            }

            return strCrtCode;
        }
        /// <summary>
        /// cht is a ChartObject, so the name tested is the object's name on the sheet, not the
        /// chart title.
        /// </summary>
        private static string MakeCrtCodeForChart(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "cht.Name";


            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// Same eight name tests against pvt.Name; every value is quoted and an unmatched CmpIndex
        /// gives an empty string.
        /// </summary>
        private static string MakeCrtCodeForPivotTable(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "pvt.Name";


            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// Same eight name tests against tbl.Name, the ListObject's name as used in structured
        /// references.
        /// </summary>
        private static string MakeCrtCodeForTable(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "tbl.Name";


            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// The value is joined in unquoted and unchecked, so it has to be valid VBA for a
        /// comparison with n: LargeOrEqual with "5" gives n &gt;= 5. Text comparisons have no case
        /// here and give an empty string.
        /// </summary>
        private static string MakeCrtCodeForNumber(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "n";


            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals:
                    strCrtCode = strTempCode2 + " = " + (crtValue);
                    break;
                case Enum_Comparison_Value.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + (crtValue);
                    break;
                case Enum_Comparison_Value.Large:
                    strCrtCode = strTempCode2 + " > " + (crtValue);
                    break;
                case Enum_Comparison_Value.LargeOrEqual:
                    strCrtCode = strTempCode2 + " >= " + (crtValue);
                    break;
                case Enum_Comparison_Value.Small:
                    strCrtCode = strTempCode2 + " < " + (crtValue);
                    break;
                case Enum_Comparison_Value.SmallOrEqual:
                    strCrtCode = strTempCode2 + " <= " + (crtValue);
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// Same comparisons as the cell builder, against MyArray(x): numeric values stay bare for
        /// =, &lt;&gt;, &lt;, &gt; and the rest, and the Like tests wrap the raw value in *
        /// wildcards.
        /// </summary>
        private static string MakeCrtCodeForArrayItem(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "MyArray(x)";

            string crtValue = criteria.CrtValue;
            string strValue = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);

            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals:
                    strCrtCode = strTempCode2 + " = " + strValue;
                    break;
                case Enum_Comparison_Value.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + strValue;
                    break;
                case Enum_Comparison_Value.Large:
                    strCrtCode = strTempCode2 + " > " + strValue;
                    break;
                case Enum_Comparison_Value.LargeOrEqual:
                    strCrtCode = strTempCode2 + " >= " + strValue;
                    break;
                case Enum_Comparison_Value.Small:
                    strCrtCode = strTempCode2 + " < " + strValue;
                    break;
                case Enum_Comparison_Value.SmallOrEqual:
                    strCrtCode = strTempCode2 + " <= " + strValue;
                    break;
                case Enum_Comparison_Value.IsText:
                    strCrtCode = "WorksheetFunction.IsText(" + strTempCode2 + ")";
                    break;
                case Enum_Comparison_Value.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Value.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Value.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Value.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Value.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Value.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// nm.Name of a name scoped to a sheet carries the sheet prefix, as in Sheet1!Total, which
        /// counts for Equals and BeginsWith.
        /// </summary>
        private static string MakeCrtCodeForNamedRange(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "nm.Name";


            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }
        /// <summary>
        /// ar(i) holds the full path of the linked file, so Equals has to match the whole path,
        /// while EndsWith suits a file name such as "Prices.xlsx".
        /// </summary>
        private static string MakeCrtCodeForExternalLink(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";

            string strCrtCode = "";
            string strTempCode2 = "ar(i)";

            string crtValue = criteria.CrtValue;

            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strTempCode2 + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strTempCode2 + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strTempCode2 + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCrtCode;
        }


        /// <summary>
        /// With the Define Criteria box unchecked the action is written at ns; otherwise it goes
        /// inside If &lt;condition&gt; Then ... End If, one level deeper. Returns true when strCode
        /// changed, meaning that some line was written.
        /// </summary>
        private static bool GenerateCrtCode(string strCrtCode, LoopThrough through, LoopAction action, int ns, DelegateAddCodeForAction AddCodeForAction)
        {
            // Snapshot of the buffer before anything is written, so the return value can compare
            // against it.
            string strTempCode = strCode;

            if (!through.ChkDefineCriteriaChecked)
            {
                AddCodeForAction(action, ns);
            }
            else
            {
                strCode = StringUtils.AddCode(strCode, "If " + strCrtCode + " Then", ns);
                AddCodeForAction(action, ns + 4);
                strCode = StringUtils.AddCode(strCode, "End If", ns);
            }
            return strCode != strTempCode;
        }
    }
}
