/*
 * Turns one LoopCriteria into a piece of Excel VBA condition text for a generated loop over cells,
 * rows, columns, sheets, workbooks, shapes, charts or pivot tables. In each builder, CrtIndex
 * picks what is tested, CmpIndex picks the operator or shape type, and CrtValue or CrtNth supplies
 * the operand. The fragments refer to loop variables that the generated macro has to provide:
 * Cell, rngLoop, iRow, iCol, ws, wb, shp, cht and pvt. Each builder returns "" for a disabled
 * criterion and, in most branches, for an index that matches no case. The row and column builder
 * can write default values back into the criteria object, so later reads of that object see the
 * defaults.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using ValneTec.UserCtrl;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public partial class FrmLoops : Form, System.Windows.Forms.IMessageFilter
    {
        #region "Make code for loops"

        /// <summary>
        /// Builds the test for one cell, reading the candidate through the macro variable Cell.
        /// CrtIndex picks the kind of test, and only Value and Style use CmpIndex to choose an
        /// operator. The other kinds produce a fixed expression that ignores CrtValue.
        /// </summary>
        private static string MakeCrtCodeForCell(LoopCriteria criteria, int ns)
        {
            // The enabled check comes first, so a switched-off criterion returns "" before any of
            // its values are read.
            if (!criteria.Enabled)
                return "";

            String strCode = "";
            string cellStrValue = "";
            string cellAttr = "";
            string crtValue = criteria.CrtValue;
            // Numeric text is written bare so the macro compares numbers: value 10 with Large
            // gives Cell.Value > 10. Other text goes through StringUtils.PutQuote so it is written
            // as a text operand rather than as a bare word.
            string crtValueNoQuotation = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);

            // CrtIndex and CmpIndex are plain integers cast to enums. A value outside the listed
            // cases falls through every switch, which leaves strCode as "".
            switch ((Enum_Criteria_Item_Cell)(criteria.CrtIndex))
            {
                case Enum_Criteria_Item_Cell.Value:
                    cellStrValue = "Cell.Value";
                    // The six relational operators use the bare-or-quoted value. The Like forms
                    // always quote and add * wildcards: with value ab, BeginsWith gives Cell.Value
                    // Like "ab*", EndsWith gives Like "*ab", and Contains gives Like "*ab*".
                    switch ((Enum_Comparison_Value)(criteria.CmpIndex))
                    {
                        case Enum_Comparison_Value.Equals:
                            strCode = cellStrValue + " = " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual:
                            strCode = cellStrValue + " <> " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.Large:
                            strCode = cellStrValue + " > " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual:
                            strCode = cellStrValue + " >= " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.Small:
                            strCode = cellStrValue + " < " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual:
                            strCode = cellStrValue + " <= " + crtValueNoQuotation;
                            break;
                        // IsText tests only the cell content and never reads CrtValue.
                        case Enum_Comparison_Value.IsText:
                            strCode = "WorksheetFunction.IsText(" + cellStrValue + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith:
                            strCode = cellStrValue + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith:
                            // Not stands in front of the whole Like expression. VBA evaluates
                            // comparison operators such as Like before logical ones such as Not,
                            // so the pattern match itself is negated.
                            strCode = "Not " + cellStrValue + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith:
                            strCode = cellStrValue + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith:
                            strCode = "Not " + cellStrValue + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.Contains:
                            strCode = cellStrValue + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain:
                            strCode = "Not " + cellStrValue + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    break;
                case Enum_Criteria_Item_Cell.Style:
                    cellAttr = "Cell.Style";
                    // Style is compared by the name operators only, so CrtValue is always quoted
                    // here, even when it looks numeric: Equals with Normal gives Cell.Style =
                    // "Normal".
                    switch ((Enum_Comparison_Name)(criteria.CmpIndex))
                    {
                        case Enum_Comparison_Name.Equals:
                            strCode = cellAttr + " = " + StringUtils.PutQuote(crtValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEqual:
                            strCode = cellAttr + " <> " + StringUtils.PutQuote(crtValue);
                            break;
                        case Enum_Comparison_Name.BeginsWith:
                            strCode = cellAttr + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotBeginWith:
                            strCode = "Not " + cellAttr + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Name.EndsWith:
                            strCode = cellAttr + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEndWith:
                            strCode = "Not " + cellAttr + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Name.Contains:
                            strCode = cellAttr + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotContain:
                            strCode = "Not " + cellAttr + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    break;
                // Odd and Even look at the row number only, never the column: a cell in row 7
                // gives 7 Mod 2 = 1, so it passes Odd.
                case Enum_Criteria_Item_Cell.Odd:
                    strCode = "Cell.Row Mod 2 = 1";
                    break;
                case Enum_Criteria_Item_Cell.Even:
                    strCode = "Cell.Row Mod 2 = 0";
                    break;
                // CrtNth is inserted as given, with no check or default. With CrtNth 3, cells in
                // rows 3, 6 and 9 give Row Mod 3 = 0.
                case Enum_Criteria_Item_Cell.nth:
                    strCode = "Cell.Row Mod " + criteria.CrtNth + " = 0";
                    break;
                // A cell counts as hidden when either its column or its row has zero size. Visible
                // is the exact inverse and needs both sizes above zero.
                case Enum_Criteria_Item_Cell.Hidden:
                    strCode = "Cell.ColumnWidth = 0 Or Cell.RowHeight = 0";
                    break;
                case Enum_Criteria_Item_Cell.Visible:
                    strCode = "Cell.ColumnWidth > 0 And Cell.RowHeight > 0";
                    break;
                // The test holds when the cell carries a comment object, whatever that comment
                // says.
                case Enum_Criteria_Item_Cell.Comment:
                    strCode = "Not Cell.Comment Is Nothing";
                    break;
                // IsNumeric and IsDate are VBA functions evaluated on the cell's value when the
                // macro runs, not when this text is built.
                case Enum_Criteria_Item_Cell.Number:
                    strCode = "IsNumeric(Cell.Value) = True";
                    break;
                case Enum_Criteria_Item_Cell.Date:
                    strCode = "IsDate(Cell.Value) = True";
                    break;
                case Enum_Criteria_Item_Cell.Text:
                    strCode = "WorksheetFunction.IsText(Cell.Value)";
                    break;
                case Enum_Criteria_Item_Cell.Errors:
                    strCode = "WorksheetFunction.IsError(Cell.Value)";
                    break;
                // CountIf counts how often the cell's value occurs in rngLoop, so a value present
                // twice marks both of its cells. The generated loop needs a range variable of that
                // name in scope when this test runs.
                case Enum_Criteria_Item_Cell.Dups:
                    strCode = "WorksheetFunction.CountIf(rngLoop, Cell.Value) > 1";
                    break;
                // Traced through the expression: a cell holding 5 gives True And 5 > 0, which is
                // True. A cell holding x gives False And 0 > 0, which is False.
                case Enum_Criteria_Item_Cell.PositiveNumber:
                    // The macro's And does not short-circuit, so the IIf puts 0 in place of a
                    // non-numeric value before it is compared.
                    strCode = "IsNumeric(Cell.Value) And IIf(IsNumeric(Cell.Value), Cell.Value, 0) > 0";
                    break;
                case Enum_Criteria_Item_Cell.NegativeNumber:
                    // Uses the same guarded form as PositiveNumber with the comparison reversed,
                    // so -2 passes and text or 0 does not.
                    strCode = "IsNumeric(Cell.Value) And IIf(IsNumeric(Cell.Value), Cell.Value, 0) < 0";
                    break;
                case Enum_Criteria_Item_Cell.MisspelledWords:
                    // Application.CheckSpelling returns True for a word it recognises, so Not
                    // picks misspelled entries. The cell's displayed Text is checked, not its
                    // underlying Value.
                    strCode = "Not Application.CheckSpelling(Word:=Cell.Text)";
                    break;
            }
            return strCode;
        }
        /// <summary>
        /// One builder serves both rows and columns. bIsRow picks the loop variable iRow or iCol
        /// and, for each test, the matching Row or Column number and RowHeight or ColumnWidth. For
        /// Value it may store "1" into CrtNth, and for nth it may store "3" into CrtValue, so the
        /// caller's criteria object changes during the call.
        /// </summary>
        private static string MakeCrtCodeForRowAndColumn(LoopCriteria criteria, int ns, bool bIsRow)
        {
            if (!criteria.Enabled)
                return "";

            String strCode = "";
            // strItem starts as the whole row or column object. The Value case narrows it to a
            // single cell, and the other cases use the whole object.
            string strItem = bIsRow ? "iRow" : "iCol";
            string crtValue = criteria.CrtValue;
            string crtValueNoQuotation = StringUtils.IsNumeric(crtValue) ? crtValue : StringUtils.PutQuote(crtValue);

            switch ((Enum_Criteria_Item_RowsAndColumns)(criteria.CrtIndex))
            {
                // CrtNth chooses which cell of the row or column holds the value. Empty or
                // non-numeric text is replaced by "1", and that default is stored back into
                // criteria.CrtNth.
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    // Matching "Value" criteria fro rows or columns with the similar one for cells
                    if (criteria.CrtNth.Trim() == "" ||
                       !StringUtils.IsNumeric(criteria.CrtNth))
                        criteria.CrtNth = "1";
                    
                    // By default, we process the values in 1st column / 1st row
                    if (bIsRow)
                        strItem = "iRow.Cells(1, " + criteria.CrtNth + ")";
                    else
                        strItem = "iCol.Cells(" + criteria.CrtNth + ", 1)";

                    // With bIsRow and CrtNth 2, strItem is iRow.Cells(1, 2), the row's second
                    // cell, and Equals with value 5 gives iRow.Cells(1, 2) = 5. For a column,
                    // CrtNth is the row offset instead: iCol.Cells(2, 1).
                    switch ((Enum_Comparison_Value)(criteria.CmpIndex))
                    {
                        case Enum_Comparison_Value.Equals:
                            strCode = strItem + " = " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.DoesNotEqual:
                            strCode = strItem + " <> " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.Large:
                            strCode = strItem + " > " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.LargeOrEqual:
                            strCode = strItem + " >= " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.Small:
                            strCode = strItem + " < " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.SmallOrEqual:
                            strCode = strItem + " <= " + crtValueNoQuotation;
                            break;
                        case Enum_Comparison_Value.IsText:
                            strCode = "WorksheetFunction.IsText(" + strItem + ")";
                            break;
                        case Enum_Comparison_Value.BeginsWith:
                            strCode = strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotBeginWith:
                            strCode = "Not " + strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Value.EndsWith:
                            strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.DoesNotEndWith:
                            strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Value.Contains:
                            strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Value.DoesNotContain:
                            strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                    // End "Value" criteria for rows or columns
                    break;
                // CountA counts non-empty cells across the entire row or column, so a result of 0
                // means every cell in it is empty.
                case Enum_Criteria_Item_RowsAndColumns.Blank:
                    strCode = "Application.WorksheetFunction.CountA(" + strItem + ") = 0";
                    break;
                // Odd and Even use the sheet's own row or column number of iRow or iCol, not a
                // position counted within the loop.
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    if (bIsRow)
                        strCode = strItem + ".Row Mod 2 = 1";
                    else 
                        strCode = strItem + ".Column Mod 2 = 1";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    if (bIsRow)
                        strCode = strItem + ".Row Mod 2 = 0";
                    else 
                        strCode = strItem + ".Column Mod 2 = 0";
                    break;
                // Unlike the cell builder, nth reads its step from CrtValue rather than CrtNth. An
                // empty or non-numeric step becomes "3" and is written back to the criteria. With
                // step 3, rows 3, 6 and 9 give Row Mod 3 = 0.
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    if (crtValue.Trim() == "" || !StringUtils.IsNumeric(crtValue))
                    {
                        crtValue = "3";
                        criteria.CrtValue = crtValue;
                    }
                    if (bIsRow)
                        strCode = strItem + ".Row Mod " + crtValue + " = 0";
                    else 
                        strCode = strItem + ".Column Mod " + crtValue + " = 0";
                    break;
                // Hidden and Visible check only the dimension that hides the item: height for a
                // row, width for a column.
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    if (bIsRow)
                        strCode = strItem + ".RowHeight = 0";
                    else
                        strCode = strItem + ".ColumnWidth = 0";
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    if (bIsRow)
                        strCode = strItem + ".RowHeight > 0";
                    else
                        strCode = strItem + ".ColumnWidth > 0";
                    break;
            }
            return strCode;
        }
        /// <summary>
        /// Fixes bIsRow to true, so row loops get conditions on iRow.
        /// </summary>
        private static string MakeCrtCodeForRow(LoopCriteria criteria, int ns)
        {
            return MakeCrtCodeForRowAndColumn(criteria, ns, true);
        }
        /// <summary>
        /// Fixes bIsRow to false, so column loops get conditions on iCol.
        /// </summary>
        private static string MakeCrtCodeForCol(LoopCriteria criteria, int ns)
        {
            return MakeCrtCodeForRowAndColumn(criteria, ns, false);
        }
        /// <summary>
        /// Builds the test for the worksheet variable ws. The first switch either picks the
        /// property to compare (Name or Index) or returns a finished condition for the fixed
        /// choices. Only by-name, by-position and any unlisted CrtIndex reach the comparison stage
        /// below.
        /// </summary>
        private string MakeCrtCodeForSheet(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled)
                return "";

            String strCode = "";
            // ws.Name is the starting value, so a CrtIndex that no case handles is treated as a
            // name test.
            string strItem = "ws.Name";
            string crtValue = criteria.CrtValue;

            switch ((Enum_Criteria_Item_Sheet)(criteria.CrtIndex))
            {
                case Enum_Criteria_Item_Sheet.SheetByName:
                    strItem = "ws.Name";
                    break;
                case Enum_Criteria_Item_Sheet.SheetByPosition:
                    strItem = "ws.Index";
                    break;
                case Enum_Criteria_Item_Sheet.AllSheets:
                    // AllSheets returns "*" instead of an expression. Unlike every other result
                    // here, it is not a test on ws.
                    return "*";
                case Enum_Criteria_Item_Sheet.AllExceptActive:
                    // The sheet object itself is compared with ActiveSheet, so the sheet that is
                    // active when the macro runs is left out.
                    return "ws <> ActiveSheet";
                case Enum_Criteria_Item_Sheet.EmptySheets:
                    // CountA runs over every cell of the sheet, so EmptySheets matches only a
                    // sheet with no non-blank cell at all.
                    return "Application.WorksheetFunction.CountA(ws.Cells) = 0";
                case Enum_Criteria_Item_Sheet.NonEmptySheets:
                    return "Application.WorksheetFunction.CountA(ws.Cells) > 0";
            }
            // Only SheetByPosition takes the numeric branch. Every other index that reaches this
            // point uses the name comparisons.
            bool bIsPositional = criteria.CrtIndex == (int)Enum_Criteria_Item_Sheet.SheetByPosition;
            if (bIsPositional)
            {
                // By position	Select items by ordinal position: Before, After, Equals, Does not Equals, Larger, Larger or Equals, Smaller or Equals
                switch ((Enum_Comparison_Value)(criteria.CmpIndex))
                {
                    // Position values are written bare, so CrtValue is expected to be a number:
                    // Large with 2 gives ws.Index > 2, which matches every sheet after the second.
                    // A pattern comparison has no case here and leaves "".
                    case Enum_Comparison_Value.Equals:
                        strCode = strItem + " = " + crtValue;
                        break;
                    case Enum_Comparison_Value.DoesNotEqual:
                        strCode = strItem + " <> " + crtValue;
                        break;
                    case Enum_Comparison_Value.Large:
                        strCode = strItem + " > " + crtValue;
                        break;
                    case Enum_Comparison_Value.LargeOrEqual:
                        strCode = strItem + " >= " + crtValue;
                        break;
                    case Enum_Comparison_Value.Small:
                        strCode = strItem + " < " + crtValue;
                        break;
                    case Enum_Comparison_Value.SmallOrEqual:
                        strCode = strItem + " <= " + crtValue;
                        break;
                }
            }
            else
            {
                // by name	Select items by their names: Begins With, Does not Begin With, Ends With, Does not End With, Contains, Does not Contain
                // Update 11.45 30 Dec 2015
                if (crtValue.Contains(","))
                {
                    // Each comma-separated name gets its own test and the tests are joined with "
                    // Or ", so "Data,Report" with Equals gives (ws.Name = "Data" Or ws.Name =
                    // "Report"). With a negated comparison the tests are joined with " And "
                    // instead, so none of the named sheets matches.
                    Enum_Comparison_Name cmpName = (Enum_Comparison_Name)(criteria.CmpIndex);
                    // Example of the joiner: DoesNotContain with Tmp,Old gives (Not ws.Name Like
                    // "*Tmp*" And Not ws.Name Like "*Old*"). A sheet named Old2 fails the second
                    // term and is dropped.
                    string strJoin = (cmpName == Enum_Comparison_Name.DoesNotEqual ||
                                      cmpName == Enum_Comparison_Name.DoesNotBeginWith ||
                                      cmpName == Enum_Comparison_Name.DoesNotEndWith ||
                                      cmpName == Enum_Comparison_Name.DoesNotContain) ? " And " : " Or ";
                    string[] aValue = StringUtils.SplitByComma(crtValue);
                    strCode = "";
                    // crtValue is reassigned to each piece in turn, so after the loop it no longer
                    // holds the full comma list.
                    foreach (string i in aValue)
                    {
                        crtValue = i;
                        // The joiner goes in only between terms, never before the first, because
                        // strCode starts empty and grows by one term per name.
                        if (strCode != "") strCode += strJoin;
                        switch ((Enum_Comparison_Name)(criteria.CmpIndex))
                        {
                            case Enum_Comparison_Name.Equals:
                                strCode = strCode + strItem + " = " + StringUtils.PutQuote(crtValue);
                                break;
                            case Enum_Comparison_Name.DoesNotEqual:
                                strCode = strCode + strItem + " <> " + StringUtils.PutQuote(crtValue);
                                break;
                            case Enum_Comparison_Name.BeginsWith:
                                strCode = strCode + strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                                break;
                            case Enum_Comparison_Name.DoesNotBeginWith:
                                strCode = strCode + "Not " + strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                                break;
                            case Enum_Comparison_Name.EndsWith:
                                strCode = strCode + strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                                break;
                            case Enum_Comparison_Name.DoesNotEndWith:
                                strCode = strCode + "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                                break;
                            case Enum_Comparison_Name.Contains:
                                strCode = strCode + strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                                break;
                            case Enum_Comparison_Name.DoesNotContain:
                                strCode = strCode + "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                                break;
                        }
                    }
                    // The joined chain is wrapped in parentheses so it stays one unit when the
                    // caller combines it with other criteria using And.
                    strCode = string.Format("({0})", strCode);
                }
                // End Update 11.45 30 Dec 2015
                else
                {
                    // A single name is not wrapped in parentheses: Equals with Data gives ws.Name
                    // = "Data", and Contains gives ws.Name Like "*Data*".
                    switch ((Enum_Comparison_Name)(criteria.CmpIndex))
                    {
                        case Enum_Comparison_Name.Equals:
                            strCode = strItem + " = " + StringUtils.PutQuote(crtValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEqual:
                            strCode = strItem + " <> " + StringUtils.PutQuote(crtValue);
                            break;
                        case Enum_Comparison_Name.BeginsWith:
                            strCode = strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotBeginWith:
                            strCode = "Not " + strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                            break;
                        case Enum_Comparison_Name.EndsWith:
                            strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Name.DoesNotEndWith:
                            strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                            break;
                        case Enum_Comparison_Name.Contains:
                            strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                        case Enum_Comparison_Name.DoesNotContain:
                            strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                            break;
                    }
                }
            }
            // The result is "" when CmpIndex matches none of the cases in the branch that was
            // taken.
            return strCode;
        }
        /// <summary>
        /// Builds the test for the workbook variable wb. CrtIndex selects either a name comparison
        /// against CrtValue or a fixed comparison with ThisWorkbook or ActiveWorkbook. Unlike the
        /// sheet builder, commas in CrtValue are not split, so a list is compared as one name.
        /// </summary>
        private string MakeCrtCodeForWorkbook(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled)
                return "";

            String strCode = "";
            string strItem = "wb.Name";
            string crtValue = criteria.CrtValue;

            if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.ByName)
            {
                // The name operators always quote CrtValue: BeginsWith with Budget gives wb.Name
                // Like "Budget*".
                switch ((Enum_Comparison_Name)(criteria.CmpIndex))
                {
                    case Enum_Comparison_Name.Equals:
                        strCode = strItem + " = " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        strCode = strItem + " <> " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.BeginsWith:
                        strCode = strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        strCode = "Not " + strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.EndsWith:
                        strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.Contains:
                        strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotContain:
                        strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                }
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.ByOtherBook)
            {
                // Comparing names with ThisWorkbook leaves out the workbook that holds the running
                // macro.
                strCode = strItem + " <> ThisWorkbook.Name";
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.ActiveBook)
            {
                // The ActiveBook choice writes an inequality, so the condition holds for every
                // workbook except the one active when the macro runs.
                strCode = strItem + " <> ActiveWorkbook.Name";
            }
            // This criteria is not used
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.ByPosition)
            {
                strCode = "";
            }
            // A ByPosition index, an unlisted CrtIndex or an unmatched CmpIndex all return "", the
            // same text as a disabled criterion.
            return strCode;
        }
        /// <summary>
        /// Builds the test for the shape variable shp. ByName compares shp.Name with the quoted
        /// CrtValue. ByShapeType compares shp.Type with a shape-type constant. ByClickMacro,
        /// ByWidth and any unlisted CrtIndex give "".
        /// </summary>
        private string MakeCrtCodeForShape(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled)
                return "";

            String strCode = "";
            string strItem = "";
            string crtValue = criteria.CrtValue;

            if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.ByName)
            {
                // "shape name": - Equals, - Does not Equal, - Begins With, - Does not Begin With, - Ends With, - Does not End With, - Contains, - Does not Contain
                strItem = "shp.Name";
                crtValue = criteria.CrtValue;
                switch ((Enum_Comparison_Name)(criteria.CmpIndex))
                {
                    case Enum_Comparison_Name.Equals:
                        strCode = strItem + " = " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        strCode = strItem + " <> " + StringUtils.PutQuote(crtValue);
                        break;
                    case Enum_Comparison_Name.BeginsWith:
                        strCode = strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        strCode = "Not " + strItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                        break;
                    case Enum_Comparison_Name.EndsWith:
                        strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                        break;
                    case Enum_Comparison_Name.Contains:
                        strCode = strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                    case Enum_Comparison_Name.DoesNotContain:
                        strCode = "Not " + strItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                        break;
                }
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.ByShapeType)
            {
                // "shape type name": - Equals, - Does not Equal,  Shape Type 
                strItem = "shp.Type";
                // For ByShapeType, CmpIndex selects a shape type rather than an operator. CrtValue
                // is replaced by the matching Office MsoShapeType constant name, which is written
                // unquoted so the macro compares shp.Type with that constant's value.
                switch ((Enum_Comparison_Type)(criteria.CmpIndex))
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
                        // SmartArtGraphic maps to msoIgxGraphic, which is the Office constant name
                        // for SmartArt shapes.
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
                        // MixedShapeType maps to msoShapeTypeMixed, the value Office reports for a
                        // range that holds more than one shape type.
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
                // Picture gives shp.Type = msoPicture. If CmpIndex matches no case, crtValue keeps
                // the user's text, and that text is written unquoted after the equals sign.
                strCode = strItem + " = " + crtValue;
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.ByClickMacro)
            {
                // "shape that clicks a macro": - Equals, - Does not Equal, - Begins With, - Does not Begin With, - Ends With, - Does not End With, - Contains, - Does not Contain
                // Nothing here
                strCode = "";
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.ByWidth)
            {
                // "shape thatContains a value larger than or equal to": - Equals, - Does not Equal, - Larger, - Larger or Equals, - Smaller, - Smaller or Equals
                strCode = "";
            }
            // The ByClickMacro and ByWidth branches return "", as does a disabled criterion, so
            // callers cannot tell these cases apart by the result.
            return strCode;
        }
        /// <summary>
        /// Builds the test for the chart variable cht. CrtIndex is not read, so every enabled chart
        /// criterion is a name test chosen only by CmpIndex, with CrtValue always quoted.
        /// </summary>
        private string MakeCrtCodeForChart(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled)
                return "";

            string strCode = "";
            string crtItem = "cht.Name";
            string crtValue = criteria.CrtValue;

            // "chart name": - Equals, - Does not Equal, - Begins With, - Does not Begin With, - Ends With, - Does not End With, - Contains, - Does not Contain
            switch ((Enum_Comparison_Name)(criteria.CmpIndex))
            {
                case Enum_Comparison_Name.Equals:
                    // Equals with Trend gives cht.Name = "Trend". Contains with Trend gives
                    // cht.Name Like "*Trend*" and also matches Trend2.
                    strCode = crtItem + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCode = crtItem + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCode = crtItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCode = "Not " + crtItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCode = crtItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCode = "Not " + crtItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCode = crtItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCode = "Not " + crtItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            return strCode;
        }
        /// <summary>
        /// Builds the test for the pivot table variable pvt in the same way as the chart builder:
        /// only CmpIndex is read, and CrtValue is always quoted.
        /// </summary>
        private string MakeCrtCodeForPivotTable(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled)
                return "";

            string strCode = "";
            string crtItem = "pvt.Name";
            string crtValue = criteria.CrtValue;

            // "pivot table with name": - Equals, - Does not Equal, - Begins With, - Does not Begin With, - with Ends With, - Does not End With, - Contains, - Does not Contain
            switch ((Enum_Comparison_Name)(criteria.CmpIndex))
            {
                case Enum_Comparison_Name.Equals:
                    strCode = crtItem + " = " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCode = crtItem + " <> " + StringUtils.PutQuote(crtValue);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    // BeginsWith with Sales gives pvt.Name Like "Sales*". The negated forms put
                    // Not in front of the whole Like expression.
                    strCode = crtItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCode = "Not " + crtItem + " Like " + StringUtils.PutQuote(crtValue + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCode = crtItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCode = "Not " + crtItem + " Like " + StringUtils.PutQuote("*" + crtValue);
                    break;
                case Enum_Comparison_Name.Contains:
                    strCode = crtItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCode = "Not " + crtItem + " Like " + StringUtils.PutQuote("*" + crtValue + "*");
                    break;
            }
            // An unmatched CmpIndex leaves strCode as "", the same result as a disabled criterion.
            return strCode;
        }
        #endregion
    }
}
