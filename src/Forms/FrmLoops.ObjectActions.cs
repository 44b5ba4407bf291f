/*
 * Turns each enabled LoopAction into lines of VBA text and appends them to the form's shared
 * strCode field. There is one method per kind of looped object: rows, sheets, workbooks, shapes,
 * charts, pivot tables, tables, numbers, array items, named ranges and external links. Each method
 * casts ActIndex to its own enum and picks the statements, passing ns to StringUtils.AddCode for
 * every line and ns + 4 for lines nested inside an emitted For or If. The emitted lines use loop
 * variables such as iRow, ws, wb, shp, cht, pvt, tbl, nm, ar, i and x, which these methods never
 * declare, so the generated code around them must provide them. Calls append in order, so the call
 * order is the statement order in the macro.
 */
using System;
using System.Windows.Forms;
using ValneTec.UserCtrl;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// Emits the statements for one action on the row variable iRow.
        /// </summary>
        void AddCodeForRowAction(LoopAction action, int ns)
        {
            // A disabled action returns before any AddCode call, so strCode is left exactly as it
            // was.
            if (!action.Enabled) return;
            // The cast does not check ActIndex, so a value with no matching case falls through the
            // switch and emits nothing.
            switch ((Enum_Actions_Row)action.ActIndex)
            {
                case Enum_Actions_Row.DoNothing:
                    break;
                case Enum_Actions_Row.Delete:
                    // AddCode takes the current text and returns the extended text. Assigning the
                    // result back to strCode is what keeps the line; calling AddCode without the
                    // assignment would lose it.
                    strCode = StringUtils.AddCode(strCode, "iRow.Delete", ns, 1);
                    break;
                case Enum_Actions_Row.Insert:
                    strCode = StringUtils.AddCode(strCode, "iRow.Insert", ns, 1);
                    break;
                case Enum_Actions_Row.Hide:
                    strCode = StringUtils.AddCode(strCode, "iRow.Hidden = True", ns, 1);
                    break;
                case Enum_Actions_Row.Unhide:
                    strCode = StringUtils.AddCode(strCode, "iRow.Hidden = False", ns, 1);
                    break;
                case Enum_Actions_Row.Clear:
                    strCode = StringUtils.AddCode(strCode, "iRow.Clear", ns, 1);
                    break;
                case Enum_Actions_Row.Highlight:
                    // Builds a With block on iRow.Interior that fills the row with a solid
                    // pattern.
                    strCode = StringUtils.AddCode(strCode, "With iRow.Interior", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
                    // ActColor is concatenated unquoted, so it must already be a VBA colour
                    // expression, for example a number.
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "End With", ns, 1);
                    break;
                case Enum_Actions_Row.AutoFit:
                    strCode = StringUtils.AddCode(strCode, "iRow.AutoFit", ns, 1);
                    break;
                case Enum_Actions_Row.Resize:
                    // ActValue goes in unquoted, so it must be numeric text. For example, "20"
                    // produces iRow.RowHeight = 20.
                    strCode = StringUtils.AddCode(strCode, "iRow.RowHeight = " + action.ActValue, ns, 1);
                    break;
                case Enum_Actions_Row.CopyPaste:
                case Enum_Actions_Row.CutPaste:
                    // CopyPaste and CutPaste share this branch. rngStart is set to the
                    // destination, with the sheet name from ActSheet and the range address from
                    // ActValue, each quoted.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + StringUtils.PutQuote(action.ActSheet) + ").Range(" + StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
                    // This compares the raw int rather than the enum. An ActIndex of 9 emits Copy,
                    // and any other value reaching this branch emits Cut.
                    if (action.ActIndex == 9)
                        strCode = StringUtils.AddCode(strCode, "iRow.Copy", ns, 1);
                    else
                        strCode = StringUtils.AddCode(strCode, "iRow.Cut", ns, 1);
                    // Offset(i, 0) moves the paste target down by i rows, and the next line
                    // increments i, so successive rows stack. For example, with i starting at 0,
                    // the first row pastes at rngStart and the second one row below it.
                    // ActPasteType is appended raw after PasteSpecial.
                    strCode = StringUtils.AddCode(strCode, "rngStart.Offset(i, 0).PasteSpecial " + action.ActPasteType, ns, 1);
                    strCode = StringUtils.AddCode(strCode, "i = i + 1", ns, 1);
                    break;
                case Enum_Actions_Row.RunMacro:
                    // RunMacro inserts action.Macro verbatim as one statement, without quoting, so
                    // the text must be valid VBA at this point of the loop.
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the sheet variable ws.
        /// </summary>
        void AddCodeForSheetAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Sheet)action.ActIndex)
            {
                case Enum_Actions_Sheet.DoNothing:
                    break;
                case Enum_Actions_Sheet.Delete:
                    // Alerts are switched off around ws.Delete so Excel's delete confirmation does
                    // not stop the macro, and are switched back on right after.
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "ws.Delete", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = True", ns, 1);
                    break;
                case Enum_Actions_Sheet.Move:
                case Enum_Actions_Sheet.Copy:
                    // Move and Copy share this branch, and ActIndex 9 selects "Copy" while any
                    // other value selects "Move".
                    string strBeforeOrAfter = action.ActBeforeOrAfter;
                    bool blnByWhat = action.ActByWhat;
                    string strByWhichSheet = action.ActByWhichsheet;
                    string strMoveCopy = (action.ActIndex == 9 ? "Copy" : "Move");
                    // When ActByWhat is true, the target sheet is referenced by name and quoted.
                    // When it is false, the target is a position: numeric text passes through as
                    // is, "last sheet" (in any case, with surrounding spaces ignored) becomes
                    // Sheets.Count, and any other text becomes 0.
                    if (blnByWhat)
                    {
                        strByWhichSheet = StringUtils.PutQuote(strByWhichSheet);
                    }
                    else
                    {
                        if (!StringUtils.IsNumeric(strByWhichSheet))
                        {
                            if (strByWhichSheet.ToLower().Trim() == "last sheet")
                                strByWhichSheet = "Sheets.Count";
                            else
                                strByWhichSheet = "0";
                        }
                    }
                    // ActBeforeOrAfter is concatenated raw as the named argument. For example,
                    // Copy with "After" and "last sheet" yields ws.Copy
                    // After:=Sheets(Sheets.Count).
                    strCode = StringUtils.AddCode(strCode, "ws." + strMoveCopy + " " + strBeforeOrAfter + ":=Sheets(" + strByWhichSheet + ")", ns, 1);
                    break;
                case Enum_Actions_Sheet.Hide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = False", ns, 1);
                    break;
                case Enum_Actions_Sheet.Unhide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = True", ns, 1);
                    break;
                case Enum_Actions_Sheet.VeryHidden:
                    // xlVeryHidden hides the sheet so that it cannot be unhidden from Excel's
                    // Unhide dialog, only from code. The Unhide case sets ws.Visible back to True.
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = xlVeryHidden", ns, 1);
                    break;
                case Enum_Actions_Sheet.Rename:
                    // ActValue is always quoted, so the new name is emitted as a string literal.
                    strCode = StringUtils.AddCode(strCode, "ws.Name = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Sheet.Protect:
                    // The quoted ActValue is passed as the first positional argument of Protect,
                    // which is the password. Unprotect below uses the same value to unlock.
                    strCode = StringUtils.AddCode(strCode, "ws.Protect " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Sheet.Unprotect:
                    strCode = StringUtils.AddCode(strCode, "ws.Unprotect " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Sheet.SaveAsPDF:
                    // The generated macro must also contain a routine named SaveSheet, and for the
                    // email cases one named Send_Email, or these calls will not compile.
                    strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")", ns, 1);
                    break;
                case Enum_Actions_Sheet.SaveAsPDFandEmail:
                    // The Send_Email call gets fixed recipient, subject and body literals, with
                    // the result of SaveSheet as its last argument. The trailing " _" continues
                    // one VBA call across three emitted lines, so these three AddCode calls must
                    // stay together and in this order.
                    strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".pdf\"))", ns, 1);
                    break;
                case Enum_Actions_Sheet.SaveAsOwnXLSX:
                    strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".xlsx\")", ns, 1);
                    break;
                case Enum_Actions_Sheet.SaveASOwnXLSXEmail:
                    strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".xlsx\"))", ns, 1);
                    break;
                case Enum_Actions_Sheet.FreezePanes:
                    // FreezePanes works on ActiveWindow, so ws is activated first. Any existing
                    // freeze is turned off before the split is set from ActColOffset and
                    // ActRowOffset and the panes are frozen again. For example, offsets 1 and 2
                    // freeze column A and rows 1 to 2.
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "With ActiveWindow", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    If .FreezePanes Then .FreezePanes = False", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .SplitColumn = " + action.ActColOffset, ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .SplitRow = " + action.ActRowOffset, ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .FreezePanes = True", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "End With", ns, 1);
                    break;
                case Enum_Actions_Sheet.UnFreezePanes:
                    // Unfreezing also goes through ActiveWindow, so ws must be the active sheet
                    // first.
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = False", ns, 1);
                    break;
                case Enum_Actions_Sheet.Activate:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
                    break;
                case Enum_Actions_Sheet.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the workbook variable wb.
        /// </summary>
        void AddCodeForWorkbookAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Workbook)action.ActIndex)
            {
                case Enum_Actions_Workbook.DoNothing:
                    break;
                case Enum_Actions_Workbook.Save:
                    strCode = StringUtils.AddCode(strCode, "wb.Save", ns, 1);
                    break;
                case Enum_Actions_Workbook.SaveAsPDF:
                    // SaveWorkbookasPDF is called with wb and its folder, so the generated macro
                    // must define that routine.
                    strCode = StringUtils.AddCode(strCode, "Call SaveWorkbookasPDF(wb, wb.Path)", ns, 1);
                    break;
                case Enum_Actions_Workbook.SaveAsPDFandEmail:
                    strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    SaveWorkbookasPDF(wb, wb.Path))", ns, 1);
                    break;
                case Enum_Actions_Workbook.SaveAndEmail:
                    // The workbook is saved before the email call, so the file attached from
                    // wb.Path & "\" & wb.Name holds the current content.
                    strCode = StringUtils.AddCode(strCode, "wb.Save", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    wb.Path & \"\\\" & wb.Name)", ns, 1);
                    break;
                case Enum_Actions_Workbook.MergeSheetsToThisWorkbook:
                    // Declares sht inside the emitted code and copies each sheet of wb after the
                    // last sheet of ThisWorkbook. Count is read on every pass, so each copy lands
                    // after the previous one and the sheet order is kept. The loop body is
                    // indented by ns + 4.
                    strCode = StringUtils.AddCode(strCode, "Dim sht As Worksheet", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "For Each sht In wb.Worksheets", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "sht.Copy After:= ThisWorkbook.Worksheets(ThisWorkbook.Worksheets.Count)", ns + 4, 1);
                    strCode = StringUtils.AddCode(strCode, "Next sht", ns, 1);
                    break;
                case Enum_Actions_Workbook.MergeSheetsToActiveWorkbook:
                    strCode = StringUtils.AddCode(strCode, "Dim sht As Worksheet", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "For Each sht In wb.Worksheets", ns, 1);
                    // The sheet index is counted in ActiveWorkbook and the copy targets
                    // ActiveWorkbook's sheets.
                    strCode = StringUtils.AddCode(strCode, "sht.Copy After:= ActiveWorkbook.Worksheets(ActiveWorkbook.Worksheets.Count)", ns + 4, 1);
                    strCode = StringUtils.AddCode(strCode, "Next sht", ns, 1);
                    break;
                case Enum_Actions_Workbook.CloseWithSaving:
                    // After either Close case, wb no longer refers to an open workbook, so any
                    // action emitted after this one in the same iteration must not use wb.
                    strCode = StringUtils.AddCode(strCode, "wb.Close SaveChanges:=True", ns, 1);
                    break;
                case Enum_Actions_Workbook.CloseWithoutSaving:
                    strCode = StringUtils.AddCode(strCode, "wb.Close SaveChanges:=False", ns, 1);
                    break;
                case Enum_Actions_Workbook.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the shape variable shp.
        /// </summary>
        void AddCodeForShapeAction(LoopAction action, int ns)
        {

            if (!action.Enabled) return;
            switch ((Enum_Actions_Shape)action.ActIndex)
            {
                case Enum_Actions_Shape.DoNothing:
                    break;
                case Enum_Actions_Shape.Delete:
                    strCode = StringUtils.AddCode(strCode, "shp.Delete", ns, 1);
                    break;
                case Enum_Actions_Shape.Rename:
                    strCode = StringUtils.AddCode(strCode, "shp.Name = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Shape.Show:
                    // Shape.Visible takes the Office constants msoTrue and msoFalse rather than
                    // the VBA Booleans used for sheets and rows.
                    strCode = StringUtils.AddCode(strCode, "shp.Visible = msoTrue", ns, 1);
                    break;
                case Enum_Actions_Shape.Hide:
                    strCode = StringUtils.AddCode(strCode, "shp.Visible = msoFalse", ns, 1);
                    break;
                case Enum_Actions_Shape.Select:
                    strCode = StringUtils.AddCode(strCode, "shp.Select", ns, 1);
                    break;
                case Enum_Actions_Shape.CopyAndPaste:
                    strCode = StringUtils.AddCode(strCode, "shp.Copy", ns, 1);
                    // Copies the shape to the clipboard and pastes it onto shp.Parent, the sheet
                    // holding it, which leaves a duplicate beside the original.
                    strCode = StringUtils.AddCode(strCode, "shp.Parent.Paste", ns, 1);
                    break;
                case Enum_Actions_Shape.Scale:
                    // ActValue is the same raw factor for height and width, and msoTrue scales
                    // relative to the original size. For example, "0.5" halves both dimensions.
                    strCode = StringUtils.AddCode(strCode, "shp.ScaleHeight " + action.ActValue + ", msoTrue", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "shp.ScaleWidth " + action.ActValue + ", msoTrue", ns, 1);
                    break;
                case Enum_Actions_Shape.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the chart variable cht.
        /// </summary>
        void AddCodeForChartAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            // Shares Enum_Actions_Object with AddCodeForTableAction, so the same ActIndex picks
            // the same choice in both methods, though the emitted statements differ.
            switch ((Enum_Actions_Object)action.ActIndex)
            {
                case Enum_Actions_Object.DoNothing:
                    break;
                case Enum_Actions_Object.Delete:
                    strCode = StringUtils.AddCode(strCode, "cht.Delete", ns, 1);
                    break;
                case Enum_Actions_Object.Rename:
                    strCode = StringUtils.AddCode(strCode, "cht.Name = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Object.Show:
                    strCode = StringUtils.AddCode(strCode, "cht.Visible = True", ns, 1);
                    break;
                case Enum_Actions_Object.Hide:
                    strCode = StringUtils.AddCode(strCode, "cht.Visible = False", ns, 1);
                    break;
                case Enum_Actions_Object.Select:
                    strCode = StringUtils.AddCode(strCode, "cht.Select", ns, 1);
                    break;
                case Enum_Actions_Object.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the pivot table variable pvt.
        /// </summary>
        void AddCodeForPivotTableAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_PivotTable)action.ActIndex)
            {
                case Enum_Actions_PivotTable.DoNothing:
                    break;
                case Enum_Actions_PivotTable.Delete:
                    strCode = StringUtils.AddCode(strCode, "pvt.ClearTable", ns, 1);
                    break;
                case Enum_Actions_PivotTable.Rename:
                    strCode = StringUtils.AddCode(strCode, "pvt.Name = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_PivotTable.Show:
                    strCode = StringUtils.AddCode(strCode, "pvt.Hidden = False", ns, 1);
                    break;
                case Enum_Actions_PivotTable.Hide:
                    strCode = StringUtils.AddCode(strCode, "pvt.Hidden = True", ns, 1);
                    break;
                case Enum_Actions_PivotTable.Select:
                    // Selects TableRange1, the cell range that holds the pivot table.
                    strCode = StringUtils.AddCode(strCode, "pvt.TableRange1.Select", ns, 1);
                    break;
                case Enum_Actions_PivotTable.Refresh:
                    strCode = StringUtils.AddCode(strCode, "pvt.RefreshTable", ns, 1);
                    break;
                case Enum_Actions_PivotTable.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the table variable tbl.
        /// </summary>
        void AddCodeForTableAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Object)action.ActIndex)
            {
                case Enum_Actions_Object.DoNothing:
                    break;
                case Enum_Actions_Object.Delete:
                    strCode = StringUtils.AddCode(strCode, "tbl.Delete", ns, 1);
                    break;
                case Enum_Actions_Object.Rename:
                    strCode = StringUtils.AddCode(strCode, "tbl.Name = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Object.Show:
                    // For tables, Show and Hide toggle the totals row through ShowTotals rather
                    // than the table's visibility.
                    strCode = StringUtils.AddCode(strCode, "tbl.ShowTotals = True", ns, 1);
                    break;
                case Enum_Actions_Object.Hide:
                    strCode = StringUtils.AddCode(strCode, "tbl.ShowTotals = False", ns, 1);
                    break;
                case Enum_Actions_Object.Select:
                    strCode = StringUtils.AddCode(strCode, "tbl.Range.Select", ns, 1);
                    break;
                case Enum_Actions_Object.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action inside a numeric loop.
        /// </summary>
        void AddCodeForNumberAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Number)action.ActIndex)
            {
                case Enum_Actions_Number.DoNothing:
                    break;
                case Enum_Actions_Number.Count:
                    // Count increments a counter whose name is "m" followed by action.No. For
                    // example, No 3 emits m3 = m3 + 1, so a variable of that name must exist in
                    // the generated code.
                    strCode = StringUtils.AddCode(strCode, "m" + action.No + " = m" + action.No + " + 1", ns, 1);
                    break;
                case Enum_Actions_Number.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the current array element, MyArray(x).
        /// </summary>
        void AddCodeForArrayItemAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            // Numeric ActValue is emitted bare and any other text is wrapped by PutQuote. For
            // example, "42" gives MyArray(x) = 42. This is computed before the switch even for the
            // cases that do not use it.
            string strActValue = (IsNumeric(action.ActValue) ? action.ActValue : StringUtils.PutQuote(action.ActValue));
            switch ((Enum_Actions_ArrayItem)action.ActIndex)
            {
                case Enum_Actions_ArrayItem.DoNothing:
                    break;
                case Enum_Actions_ArrayItem.SetValue:
                    strCode = StringUtils.AddCode(strCode, "MyArray(x) = " + strActValue, ns, 1);
                    break;
                case Enum_Actions_ArrayItem.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the named-range variable nm.
        /// </summary>
        void AddCodeForNamedRangesAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_NamedRanges)action.ActIndex)
            {
                case Enum_Actions_NamedRanges.DoNothing:
                    break;
                case Enum_Actions_NamedRanges.Delete:
                    strCode = StringUtils.AddCode(strCode, "nm.Delete", ns, 1);
                    break;
                case Enum_Actions_NamedRanges.DeleteError:
                    // DeleteError deletes a name only when its Value contains "#REF!", a broken
                    // reference. nm.Delete is nested one level deeper at ns + 4 inside the emitted
                    // If.
                    strCode = StringUtils.AddCode(strCode, "If InStr(nm.Value, " + StringUtils.PutQuote("#REF!") + ") > 0 Then", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "nm.Delete", ns + 4, 1);
                    strCode = StringUtils.AddCode(strCode, "End If", ns, 1);
                    break;
                case Enum_Actions_NamedRanges.SetCellValue:
                    // Unlike array-item SetValue, ActValue is quoted here even when it is numeric.
                    strCode = StringUtils.AddCode(strCode, "nm.RefersToRange.Value = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_NamedRanges.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Emits the statements for one action on the current external link, ar(i).
        /// </summary>
        void AddCodeForExternalLinks(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_ExternalLinks)action.ActIndex)
            {
                case Enum_Actions_ExternalLinks.DoNothing:
                    break;
                case Enum_Actions_ExternalLinks.BreakLink:
                    // BreakLink acts on ActiveWorkbook, not on wb, and breaks the Excel link named
                    // by ar(i).
                    strCode = StringUtils.AddCode(strCode, "ActiveWorkbook.BreakLink ar(i), xlLinkTypeExcelLinks", ns, 1);
                    break;
                case Enum_Actions_ExternalLinks.FindAndReplace:
                    // The old link is swapped for the same text with every occurrence of the find
                    // string replaced; like BreakLink, this reads the loop's ar array at index i.
                    strCode = StringUtils.AddCode(strCode, "ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), " + StringUtils.PutQuote(action.ActFindString) + ", " + StringUtils.PutQuote(action.ActReplaceString) + ")", ns, 1);
                    break;
                case Enum_Actions_ExternalLinks.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
    }
}
