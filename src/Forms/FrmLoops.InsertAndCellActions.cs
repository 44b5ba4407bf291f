/*
 * Builds Excel VBA source text for loop and range actions, and handles the buttons and closing of
 * the loop dialog. Each AddCode method appends lines to the shared strCode field through
 * StringUtils.AddCode, indented by ns. The loop variants write statements against the loop
 * variables Cell or iCol. The NoLoop variants write them against a range expression passed in as
 * rng. The Insert and Copy buttons both run GenerateCode first: Insert then sets the helper-macro
 * flags and notifies connect, while Copy puts strCode on the clipboard. Closing the form normally
 * only hides it, and ForceClose is the way to really close it.
 */
using System;
using PelneLia.Interop.VBAExtensibility;
using System.Windows.Forms;
using ValneTec.Utils;
using ValneTec.UserCtrl;

namespace ValneTec.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// bInsert is set to true before GenerateCode runs, and BtnCopy_Click sets it to false, so
        /// generation always sees which button started it.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            bInsert = true;
            GenerateCode();

            // When connect is null, only the code generation happens, and the three NeedMacro
            // flags keep whatever values they had before.
            if (connect != null)
            {
                // True when IncludeAction reports any of the four sheet-level save actions,
                // including the two that also send email.
                NeedMacroSaveSheet = (IncludeAction(Enum_Actions_Sheet.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsOwnXLSX)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail));
                // True for any of the three workbook-level save actions; workbook save and email
                // variants count here as well as for the email flag.
                NeedMacroSaveWorkbook = (IncludeAction(Enum_Actions_Workbook.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail));
                // Combines sheet and workbook actions. For example, a selection with only
                // Workbook.SaveAndEmail sets NeedMacroSaveWorkbook and NeedMacroSendEmail to true
                // and NeedMacroSaveSheet to false.
                NeedMacroSendEmail = (IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail));
                // The flags are all assigned before this call, so they are current when
                // DlgLoopDone receives the pane.
                connect.DlgLoopDone(pane);
            }
        }

        /// <summary>
        /// Runs the same generator as Insert but with bInsert false, and sends the result to the
        /// clipboard instead of to connect.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            bInsert = false;
            GenerateCode();

            // Clipboard.SetText throws on an empty string, so an empty result leaves the clipboard
            // unchanged.
            if (strCode != "")
                Clipboard.SetText(strCode);
        }

        /// <summary>
        /// The flag must be set before Close, because FrmLoops_FormClosing reads it to decide
        /// whether the close goes ahead.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        /// <summary>
        /// Left and Top are stored on every close attempt, whether the form ends up hidden or
        /// really closed.
        /// </summary>
        private void FrmLoops_FormClosing(object sender, FormClosingEventArgs e)
        {
            nLeft = Left;
            nTop = Top;

            // Without ForceClose the close is turned into a Hide and cancelled, so the form
            // instance and its settings survive to be shown again.
            if (!bForceClose) {
                Hide();
                e.Cancel = true;
            }
        }

        //Cell
        private void AddCodeForCellActionNoLoop(LoopAction action, string rng, int ns)
        {
            // Writes one cell action applied directly to the VBA range expression in rng, with no
            // loop variable. A disabled action writes nothing at all, not even the separator line.
            if(!action.Enabled) return;
            // A blank line is written before every enabled action, including DoNothing, to
            // separate its block from earlier code.
            strCode = StringUtils.AddCode(strCode, "", ns);
            // ActIndex is cast to the cell action enum, so an index with no matching case leaves
            // only the blank line.
            switch ((Enum_Actions_Cell)action.ActIndex)
            {
                case Enum_Actions_Cell.DoNothing:
                    break;

                case Enum_Actions_Cell.Clear:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Clear", rng), ns);
                    break;

                case Enum_Actions_Cell.ClearContents:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.ClearContents", rng), ns);
                    break;

                case Enum_Actions_Cell.CopyPaste:
                case Enum_Actions_Cell.CutPaste:
                    // Here ActValue holds the destination address, not a cell value. rngStart is
                    // set to that address on the sheet named by ActSheet, and both strings are
                    // quoted with PutQuote.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + action.ActSheet.PutQuote() + ").Range(" + action.ActValue.PutQuote() + ")", ns);
                    // The shared case picks Copy or Cut by comparing ActIndex again, while the
                    // rest of the emitted block is the same for both.
                    if (action.ActIndex == (int)Enum_Actions_Cell.CopyPaste)
                        strCode = StringUtils.AddCode(strCode, string.Format("{0}.Copy", rng), ns);
                    else
                        strCode = StringUtils.AddCode(strCode, string.Format("{0}.Cut", rng), ns);
                    // ActPasteType is appended unquoted, so its text goes straight into the
                    // PasteSpecial argument.
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;

                case Enum_Actions_Cell.Highlight:
                    // The Highlight block sets a solid pattern with fixed tint values. Only
                    // ActColor varies, and it is appended unquoted as a VBA expression.
                    strCode = StringUtils.AddCode(strCode, string.Format("With {0}.Interior", rng), ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                case Enum_Actions_Cell.Style:
                    // The style name is quoted, so ActStyle is written as a VBA string literal.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Style = ", rng) + action.ActStyle.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.Value:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Value = ", rng) + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.ValueOffset:
                    // The offsets are written as plain numbers. For example, ActRowOffset 1 and
                    // ActColOffset -2 with rng "Range(\"A1\")" give Range("A1").Offset(1,
                    // -2).Value = followed by the quoted value.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Offset(", rng) + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Value = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.Formula:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Formula = ", rng) + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.FormulaOffset:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Offset(", rng) + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Formula = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.FormulaR1C1:
                    // The formula text is quoted but not otherwise changed, so it must already be
                    // written in R1C1 notation for this property.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.FormulaR1C1 = ", rng) + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.FormulaR1C1Offset:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Offset(", rng) + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").FormulaR1C1 = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.Comment:
                    // AddComment must come first, because the next two lines use the Comment
                    // object it creates; the comment is made hidden before its text is set.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.AddComment", rng), ns);
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Comment.Visible = False", rng), ns);
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Comment.Text Text:=", rng) + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.RowInsert:
                    // Here the rows containing rng are inserted or deleted as a whole. In the loop
                    // variant the same delete actions also exit the loop.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireRow.Insert", rng), ns);
                    break;

                case Enum_Actions_Cell.RowDelete:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireRow.Delete", rng), ns);
                    break;

                case Enum_Actions_Cell.RowHide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireRow.Hidden = True", rng), ns);
                    break;

                case Enum_Actions_Cell.RowUnhide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireRow.Hidden = False", rng), ns);
                    break;

                case Enum_Actions_Cell.ColumnInsert:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireColumn.Insert", rng), ns);
                    break;

                case Enum_Actions_Cell.ColumnDelete:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireColumn.Delete", rng), ns);
                    break;

                case Enum_Actions_Cell.ColumnHide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireColumn.Hidden = True", rng), ns);
                    break;

                case Enum_Actions_Cell.ColumnUnhide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.EntireColumn.Hidden = False", rng), ns);
                    break;

                case Enum_Actions_Cell.RunMacro:
                    // Macro is written verbatim as a single line, so it must be a complete VBA
                    // statement such as a call.
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Writes one cell action for the current loop variable Cell inside a For loop. Unlike the
        /// NoLoop variant, it writes no blank separator line first, so the action's lines follow
        /// the loop header directly.
        /// </summary>
        private void AddCodeForCellAction(LoopAction action, int ns)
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

                case Enum_Actions_Cell.CopyPaste:
                case Enum_Actions_Cell.CutPaste:
                    // rngStart is reassigned on every pass of the loop, so it always names the
                    // fixed paste origin, and each cell's position is added through Offset.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + action.ActSheet.PutQuote() + ").Range(" + action.ActValue.PutQuote() + ")", ns);
                    // For a two-dimensional range, each cell's offset is measured from the
                    // top-left of rngLoop so the pasted block keeps its shape. For example, with
                    // rngLoop at B2 and Cell at D5, nRowOffset is 3 and nColOffset is 2.
                    if (!bIsOneDim)
                    {
                        strCode = StringUtils.AddCode(strCode, "nRowOffset = Cell.Row - rngLoop.Row", ns);
                        strCode = StringUtils.AddCode(strCode, "nColOffset = Cell.Column - rngLoop.Column", ns);
                    }
                    // Copy or Cut is written after the offsets are computed but before the paste
                    // that uses them.
                    if (action.ActIndex == (int)Enum_Actions_Cell.CopyPaste)
                        strCode = StringUtils.AddCode(strCode, "Cell.Copy", ns);
                    else
                        strCode = StringUtils.AddCode(strCode, "Cell.Cut", ns);
                    // For a one-dimensional range, the counter i places each cell. bIsOneDimRow
                    // pastes down the rows with Offset(i, 0), otherwise across the columns with
                    // Offset(0, i). With i at 2, the paste lands two rows below rngStart in the
                    // row case.
                    if (bIsOneDim)
                    {
                        if (bIsOneDimRow)
                            strCode = StringUtils.AddCode(strCode, "rngStart.Offset(i, 0).PasteSpecial " + action.ActPasteType, ns);
                        else
                            strCode = StringUtils.AddCode(strCode, "rngStart.Offset(0, i).PasteSpecial " + action.ActPasteType, ns);
                        // i is advanced after the paste, so the next cell goes to the next slot
                        // instead of overwriting this one.
                        strCode = StringUtils.AddCode(strCode, "i = i + 1", ns);
                    } else {
                        // The offsets computed above are used here, so the cell at D5 from the
                        // earlier example is pasted three rows down and two columns right of
                        // rngStart.
                        strCode = StringUtils.AddCode(strCode, "rngStart.Offset(nRowOffset, nColOffset).PasteSpecial " + action.ActPasteType, ns);
                    }
                    break;

                case Enum_Actions_Cell.Highlight:
                    // Same Highlight block as the NoLoop variant, applied to the current Cell
                    // instead of to rng.
                    strCode = StringUtils.AddCode(strCode, "With Cell.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                case Enum_Actions_Cell.Style:
                    strCode = StringUtils.AddCode(strCode, "Cell.Style = " + action.ActStyle.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.Value:
                    strCode = StringUtils.AddCode(strCode, "Cell.Value = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.ValueOffset:
                    // The offset is relative to each Cell in turn, so with offsets 0 and 1 every
                    // visited cell writes the value into its right-hand neighbour.
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Value = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.Formula:
                    strCode = StringUtils.AddCode(strCode, "Cell.Formula = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.FormulaOffset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").Formula = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.FormulaR1C1:
                    strCode = StringUtils.AddCode(strCode, "Cell.FormulaR1C1 = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.FormulaR1C1Offset:
                    strCode = StringUtils.AddCode(strCode, "Cell.Offset(" + action.ActRowOffset.ToString() + ", " + action.ActColOffset.ToString() + ").FormulaR1C1 = " + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.Comment:
                    strCode = StringUtils.AddCode(strCode, "Cell.AddComment", ns);
                    strCode = StringUtils.AddCode(strCode, "Cell.Comment.Visible = False", ns);
                    strCode = StringUtils.AddCode(strCode, "Cell.Comment.Text Text:=" + action.ActValue.PutQuote(), ns);
                    break;

                case Enum_Actions_Cell.RowInsert:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Insert", ns);
                    break;

                case Enum_Actions_Cell.RowDelete:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireRow.Delete", ns);
                    // Exit For follows the delete, so the loop stops after the first row it
                    // deletes and visits no further cells.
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

                case Enum_Actions_Cell.ColumnDelete:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Delete", ns);
                    // As with RowDelete, Exit For ends the loop after the first column deletion.
                    strCode = StringUtils.AddCode(strCode, "Exit For", ns);
                    break;

                case Enum_Actions_Cell.ColumnHide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = True", ns);
                    break;

                case Enum_Actions_Cell.ColumnUnhide:
                    strCode = StringUtils.AddCode(strCode, "Cell.EntireColumn.Hidden = False", ns);
                    break;

                case Enum_Actions_Cell.RunMacro:
                    // The macro line is written once per loop pass, so it runs for every visited
                    // cell.
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }

        //Col
        private void AddCodeForColActionNoLoop(LoopAction action, string rng, int ns)
        {
            // Writes one column action against the range expression in rng. As in the cell
            // variant, disabled actions write nothing and enabled ones are preceded by a blank
            // line.
            if (!action.Enabled) return;
            strCode = StringUtils.AddCode(strCode, "", ns);
            // ActIndex is read through the column action enum here, so the same number selects a
            // different action than it does for cells.
            switch ((Enum_Actions_Column)action.ActIndex)
            {
                case Enum_Actions_Column.DoNothing:
                    break;

                case Enum_Actions_Column.Delete:
                    // Delete and Insert are called on rng itself, so rng must already denote whole
                    // columns for this to act on columns.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Delete", rng), ns);
                    break;

                case Enum_Actions_Column.Insert:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Insert", rng), ns);
                    break;

                case Enum_Actions_Column.Hide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Hidden = True", rng), ns);
                    break;

                case Enum_Actions_Column.Unhide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Hidden = False", rng), ns);
                    break;

                case Enum_Actions_Column.Clear:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Clear", rng), ns);
                    break;

                case Enum_Actions_Column.Highlight:
                    strCode = StringUtils.AddCode(strCode, string.Format("With {0}.Interior", rng), ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                case Enum_Actions_Column.AutoFit:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.AutoFit", rng), ns);
                    break;

                case Enum_Actions_Column.Resize:
                    // ActValue is written without quotes, so it must be a number for the ColumnWidth
                    // assignment.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.ColumnWidth = ", rng) + action.ActValue, ns);
                    break;

                case Enum_Actions_Column.CopyPaste:
                case Enum_Actions_Column.CutPaste:
                    // The paste target is built the same way as for cells, from ActSheet and the
                    // address in ActValue.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + action.ActSheet.PutQuote() + ").Range(" + action.ActValue.PutQuote() + ")", ns);
                    if (action.ActIndex == (int)Enum_Actions_Column.CopyPaste)
                        strCode = StringUtils.AddCode(strCode, string.Format("{0}.Copy", rng), ns);
                    else
                        strCode = StringUtils.AddCode(strCode, string.Format("{0}.Cut", rng), ns);
                    // With no loop there is no counter, so the paste goes to rngStart itself.
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;

                case Enum_Actions_Column.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }

        /// <summary>
        /// Writes one column action for the loop variable iCol. No blank separator is written, and
        /// Delete here does not add Exit For, unlike the cell deletes.
        /// </summary>
        private void AddCodeForColAction(LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Enum_Actions_Column)action.ActIndex)
            {
                case Enum_Actions_Column.DoNothing:
                    break;

                case Enum_Actions_Column.Delete:
                    strCode = StringUtils.AddCode(strCode, "iCol.Delete", ns);
                    break;

                case Enum_Actions_Column.Insert:
                    strCode = StringUtils.AddCode(strCode, "iCol.Insert", ns);
                    break;

                case Enum_Actions_Column.Hide:
                    strCode = StringUtils.AddCode(strCode, "iCol.Hidden = True", ns);
                    break;

                case Enum_Actions_Column.Unhide:
                    strCode = StringUtils.AddCode(strCode, "iCol.Hidden = False", ns);
                    break;

                case Enum_Actions_Column.Clear:
                    strCode = StringUtils.AddCode(strCode, "iCol.Clear", ns);
                    break;

                case Enum_Actions_Column.Highlight:
                    strCode = StringUtils.AddCode(strCode, "With iCol.Interior", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                case Enum_Actions_Column.AutoFit:
                    strCode = StringUtils.AddCode(strCode, "iCol.AutoFit", ns);
                    break;

                case Enum_Actions_Column.Resize:
                    // ActValue is appended unquoted, the same way as in the NoLoop Resize case.
                    strCode = StringUtils.AddCode(strCode, "iCol.ColumnWidth = " + action.ActValue, ns);
                    break;

                case Enum_Actions_Column.CopyPaste:
                case Enum_Actions_Column.CutPaste:
                    // rngStart is reassigned each pass to the same fixed address, and the running
                    // counter i supplies the per-column position.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + action.ActSheet.PutQuote() + ").Range(" + action.ActValue.PutQuote() + ")", ns);
                    if (action.ActIndex == (int)Enum_Actions_Column.CopyPaste)
                        strCode = StringUtils.AddCode(strCode, "iCol.Copy", ns);
                    else
                        strCode = StringUtils.AddCode(strCode, "iCol.Cut", ns);
                    // Columns are always pasted side by side with Offset(0, i), and there is no
                    // one-dimensional choice as in the cell case. With i at 3, the column lands
                    // three columns right of rngStart.
                    strCode = StringUtils.AddCode(strCode, "rngStart.Offset(0, i).PasteSpecial " + action.ActPasteType, ns);
                    // The counter is advanced after the paste, so consecutive iCol values fill
                    // consecutive destination columns.
                    strCode = StringUtils.AddCode(strCode, "i = i + 1", ns);
                    break;

                case Enum_Actions_Column.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }


        //Row
        private void AddCodeForRowActionNoLoop(LoopAction action, string rng, int ns)
        {
            // Writes one row action against the range expression in rng, following the same
            // pattern as the column NoLoop method. Disabled actions write nothing, and enabled
            // ones are preceded by a blank line.
            if (!action.Enabled) return;
            strCode = StringUtils.AddCode(strCode, "", ns);
            // ActIndex is read through the row action enum, and any index without a case leaves
            // only the separator line.
            switch ((Enum_Actions_Row)action.ActIndex)
            {
                case Enum_Actions_Row.DoNothing:
                    break;

                case Enum_Actions_Row.Delete:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Delete", rng), ns);
                    break;

                case Enum_Actions_Row.Insert:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Insert", rng), ns);
                    break;

                case Enum_Actions_Row.Hide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Hidden = True", rng), ns);
                    break;

                case Enum_Actions_Row.Unhide:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Hidden = False", rng), ns);
                    break;

                case Enum_Actions_Row.Clear:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.Clear", rng), ns);
                    break;

                case Enum_Actions_Row.Highlight:
                    strCode = StringUtils.AddCode(strCode, string.Format("With {0}.Interior", rng), ns);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns);
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;

                case Enum_Actions_Row.AutoFit:
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.AutoFit", rng), ns);
                    break;

                case Enum_Actions_Row.Resize:
                    // ActValue is appended unquoted after RowHeight =, so it goes in as a bare VBA
                    // expression.
                    strCode = StringUtils.AddCode(strCode, string.Format("{0}.RowHeight = ", rng) + action.ActValue, ns);
                    break;

                case Enum_Actions_Row.CopyPaste:
                case Enum_Actions_Row.CutPaste:
                    // The paste origin comes from ActSheet and the address in ActValue, and both
                    // are quoted.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + action.ActSheet.PutQuote() + ").Range(" + action.ActValue.PutQuote() + ")", ns);
                    if (action.ActIndex == (int)Enum_Actions_Row.CopyPaste)
                        strCode = StringUtils.AddCode(strCode, string.Format("{0}.Copy", rng), ns);
                    else
                        strCode = StringUtils.AddCode(strCode, string.Format("{0}.Cut", rng), ns);
                    // Without a loop counter, the whole rng is pasted at rngStart in one step.
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns);
                    break;

                case Enum_Actions_Row.RunMacro:
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns);
                    break;
            }
        }
    }
}
