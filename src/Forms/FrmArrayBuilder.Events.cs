/*
 * Handles the events of a dialog that turns a worksheet range into array-declaration code for a
 * VBA code pane. Almost every input change ends in GenerateCode, which rebuilds strCode from the
 * controls and from shared fields of the partial class. A range reaches the form either as text
 * typed into txtRange or from the live Excel selection. ResetArrayBoundByRangeText parses that
 * text into 1-based bounds in txtLB1/txtUB1/txtLB2/txtUB2, and stores in nRowOffset and nColOffset
 * how far the range sits from A1. ShowModeless must run first, because it supplies connect, pane
 * and wb, which the buttons and the selection reader use.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

using PelneLia.Interop.VBAExtensibility;

using ValneTec.Utils;

namespace ValneTec.Forms {    
    public partial class FrmArrayBuilder : Form {                                                

        private void BtnInsert_Click(object sender, EventArgs e) {
            // Marks the result for insertion before the host is told the dialog is done. The host
            // callback is skipped when no Connect has been supplied.
            bInsert = true;
            if (connect != null) connect.DlgArrayBuilderDone(pane);                
        }

        private void BtnCopy_Click(object sender, EventArgs e) {
            // Copies the most recently generated code, so it matches whatever the controls showed
            // after the last GenerateCode.
            Clipboard.SetText(strCode);
            bInsert = false;  
        }

        private void BtnClose_Click(object sender, EventArgs e) {
            bInsert = false;  
            this.Close();
        }

        private void TxtName_TextChanged(object sender, EventArgs e) {
            int tag = tabCtrl.SelectedIndex;
            // Each tab keeps its own variable name, indexed by the selected tab. Inner spaces are
            // removed as well as outer ones, so "my arr" is stored as "myarr".
            lstVarName[tag] = txtName.Text.Trim().Replace(" ", "");
            GenerateCode();
        }

        private void CbxValueType_SelectedIndexChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void RbStatic_CheckedChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void CbxDimension_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 1 means two dimensions; the second pair of bound boxes is shown only then.
            Show2DElements(cbxDimension.SelectedIndex == 1);
            GenerateCode();
        }

        private void TxtLB1_TextChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void TxtUB1_TextChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void TxtLB2_TextChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void TxtUB2_TextChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void RbRead_CheckedChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void RbReadHardcode_CheckedChanged(object sender, EventArgs e) {
            GenerateCode();
        }

        private void RbColNotRuntime_CheckedChanged(object sender, EventArgs e) {
            GenerateCode();
        }        

        /// <summary>
        /// Converts column letters to a 1-based column number by reading right to left in base 26,
        /// with 'A' worth 1. For example, "ab" becomes "AB": B gives 2 * 26^0 = 2 and A gives 1 *
        /// 26^1 = 26, so the result is 28. This is the inverse of GetColMarkName.
        /// </summary>
        private int GetColIndex(string strCol) {
            strCol = strCol.ToUpper();
            int index;
            int ret = 0;
            int iLen = strCol.Length;
            int offset = 0;
            for (index = iLen - 1; index >= 0; --index) {
                string temp = strCol.Substring(index, 1);
                System.Char[] arrChr = temp.ToCharArray();
                int value = Convert.ToInt32(arrChr[0]) - 64;
                ret += (int)(Math.Pow(26, offset) * value);
                offset += 1;                                
            }
            return ret;
        }
        
        /// <summary>
        /// Splits a cell reference at its first numeric character into column letters and row
        /// digits. For example, "C12" gives col 3 and row 12. Callers pass only regex matches of
        /// letters followed by digits, so a digit is always found.
        /// </summary>
        private void GetRowAndCol(string value, out int row, out int col) {
            int i;
            for (i = 0; i < value.Length; i++) {
                if (StringUtils.IsNumeric(value.Substring(i, 1))) {
                    break;
                }
            }
            string strCol = value.Substring(0, i);
            string strRow = value.Substring(i);
            row = Convert.ToInt32(strRow);
            col = GetColIndex(strCol);
        }        

        private void Show2DElements(bool bVisible=true) {
            lblLB2.Visible = bVisible;
            txtLB2.Visible = bVisible;
            lblUB2.Visible = bVisible;
            txtUB2.Visible = bVisible;
        }        
        
        /// <summary>
        /// Parses txtRange into array bounds shifted to start at 1. If the text begins with neither
        /// a cell nor a range reference, the bounds are left unchanged. Assigning the boxes and the
        /// dimension combo can raise their change handlers, so GenerateCode may run several times
        /// during one parse.
        /// </summary>
        private void ResetArrayBoundByRangeText() {
            string value = txtRange.Text.Trim();
            //remove the space
            while (value.IndexOf(" ") != -1) {
                value = value.Replace(" ", "");
            }            
            string reStringCell = @"([a-zA-Z]+)(\d+)";
            var reCell = new Regex(reStringCell, RegexOptions.IgnoreCase);

            string reStringRange = @"([a-zA-Z]+)(\d+):([a-zA-Z]+)(\d+)";
            var reRange = new Regex(reStringRange, RegexOptions.IgnoreCase);

            // Match finds the first occurrence anywhere in the text. The IndexOf checks below
            // accept a match only when it starts the text, although characters after it are
            // tolerated.
            Match currCell = reCell.Match(value);
            string strCell = currCell.Value;            

            Match currRange = reRange.Match(value);
            string strRange = currRange.Value;            

            // Despite the names, the first flag holds a single-cell reference at the start and the
            // second a full "X1:Y2" range at the start. A range always begins with a cell, so the
            // second flag implies the first.
            bool bRangeIsValid = strCell != "" && value.IndexOf(strCell) == 0;
            bool bCellIsValid = strRange != "" && value.IndexOf(strRange) == 0;
            
            string text = ""; 
            int rowBegin;
            int colBegin;
            int rowEnd;
            int colEnd;
            if (bRangeIsValid) {
                if (bCellIsValid) {                    
                    text = strRange;
                    string[] arrRange = text.Split(':');
                    GetRowAndCol(arrRange[0], out rowBegin, out colBegin);
                    GetRowAndCol(arrRange[1], out rowEnd, out colEnd);
                    // Min and Max let the corners be given in either order, so "D5:B2" is treated
                    // like "B2:D5".
                    int rowMin = Math.Min(rowBegin, rowEnd);
                    int rowMax = Math.Max(rowBegin, rowEnd);
                    int colMin = Math.Min(colBegin, colEnd);
                    int colMax = Math.Max(colBegin, colEnd);
                    if ((rowMin == rowMax) && (colMin == colMax)) {    //from a1 to a1
                        bIsRow = true;
                        // The offset shifts the real position to a bound of 1. For example, row 7
                        // gives nRowOffset 6 and a bound of 1..1.
                        nRowOffset = rowMin - 1;
                        rowMin -= nRowOffset;
                        rowMax -= nRowOffset;
                        txtLB1.Text = string.Format("{0}",rowMin);
                        txtUB1.Text = string.Format("{0}",rowMax);
                        nColOffset = colMin - 1;
                        colMin -= nColOffset;
                        colMax -= nColOffset;
                        txtLB2.Text = string.Format("{0}",colMin);
                        txtUB2.Text = string.Format("{0}",colMax);
                        cbxDimension.SelectedIndex = 0;
                        Show2DElements(false);                        
                    } else if (rowMin == rowMax) {  //from a2 to b2 
                        // In a single-row range the columns become the one dimension. For example,
                        // "C5:E5" gives nColOffset 2, bounds 1..3, and a fixed second pair of 1..1
                        // (nRowOffset 4).
                        bIsRow = true;
                        nColOffset = colMin - 1;
                        colMin -= nColOffset;
                        colMax -= nColOffset;
                        txtLB1.Text = string.Format("{0}",colMin);
                        txtUB1.Text = string.Format("{0}",colMax);
                        nRowOffset = rowMin - 1;
                        rowMin -= nRowOffset;
                        rowMax -= nRowOffset;
                        txtLB2.Text = string.Format("{0}",rowMin); 
                        txtUB2.Text = string.Format("{0}",rowMax);
                        cbxDimension.SelectedIndex = 0;
                        Show2DElements(false);                     
                    } else if (colMin == colMax) {  //from b2 to b3
                        // In a single-column range the rows become the one dimension and bIsRow is
                        // cleared. For example, "B2:B6" gives bounds 1..5.
                        bIsRow = false;
                        nRowOffset = rowMin - 1;                        
                        rowMin -= nRowOffset;
                        rowMax -= nRowOffset;
                        txtLB1.Text = string.Format("{0}",rowMin);
                        txtUB1.Text = string.Format("{0}",rowMax);
                        nColOffset = colMin - 1;
                        colMin -= nColOffset;
                        colMax -= nColOffset;
                        txtLB2.Text = string.Format("{0}",colMin);
                        txtUB2.Text = string.Format("{0}",colMax);
                        cbxDimension.SelectedIndex = 0;
                        Show2DElements(false);        
                    } else {                        
                        //from a2 to b3
                        nRowOffset = rowMin - 1;
                        rowMin -= nRowOffset;
                        rowMax -= nRowOffset;
                        txtLB1.Text = string.Format("{0}", rowMin);
                        txtUB1.Text = string.Format("{0}", rowMax);
                        nColOffset = colMin - 1;
                        colMin -= nColOffset;
                        colMax -= nColOffset;
                        txtLB2.Text = string.Format("{0}", colMin);
                        txtUB2.Text = string.Format("{0}", colMax);
                        cbxDimension.SelectedIndex = 1;
                        Show2DElements(true);
                    }                    
                } else {                                        
                    // A lone cell such as "C4" sets every bound to 1 and leaves bIsRow and the
                    // dimension choice unchanged.
                    text = strCell;
                    GetRowAndCol(text, out rowBegin, out colBegin);                    
                    nRowOffset = rowBegin - 1;
                    rowBegin -= nRowOffset;
                    txtLB1.Text = string.Format("{0}", rowBegin); txtUB1.Text = string.Format("{0}", rowBegin);
                    nColOffset = colBegin - 1;
                    colBegin -= nColOffset;
                    txtLB2.Text = string.Format("{0}", colBegin); txtUB2.Text = string.Format("{0}", colBegin); 
                }
            }
        }

        private void TxtRange_TextChanged(object sender, EventArgs e) {
            int tag = tabCtrl.SelectedIndex;
            ResetArrayBoundByRangeText();
            GenerateCode();
        }
        
        private string GetCharFromIndex(int idx) {
            // Maps 0..25 to "A".."Z" by adding the code of 'A'.
            int nValue = idx + 65;            
            char c = (char)(nValue);            
            string ret = c.ToString();            
            return ret;
        }

        /// <summary>
        /// Turns a 1-based column number into letters using base 26 with no zero digit. Subtracting
        /// 1 before each division makes 26 map to "Z" rather than "A@". For example, 28 becomes 27,
        /// giving remainder 1 ("B") and quotient 1, then 0 gives remainder 0 ("A"), so the result
        /// is "AB". Zero yields an empty string.
        /// </summary>
        private string GetColMarkName(int col) {
            if (col == 0) return "";
            string strCol = "";            
            while (col > 0) {
                col -= 1;
                int div = col / 26;
                int remain = col - div * 26;
                col = div;
                strCol = GetCharFromIndex(remain) + strCol;
            }            
            return strCol;
        }
        
        /// <summary>
        /// Always produces the two-corner form, even for one cell. For example, (2, 2, 1, 1) gives
        /// "B2:B2", which the parser handles in its one-cell-range branch.
        /// </summary>
        private string GetRangeMarkName (int row, int col, int rowcount,int colcount) {
            int iFromRow = row;
            int iFromCol = col;
            int iToRow = row + rowcount - 1;
            int iToCol = col + colcount - 1;
            string strFromCol = GetColMarkName(iFromCol);
            string strToCol = GetColMarkName(iToCol);
            return string.Format("{0}{1}:{2}{3}",strFromCol,iFromRow, strToCol,iToRow);
        }

        /// <summary>
        /// Reads the bounds from the current Excel selection through late binding. It returns early
        /// when there is no workbook or active sheet, or when the selection is not a Range, such as
        /// a selected shape.
        /// </summary>
        private void BtnRangeReset_Click(object sender, EventArgs e) {            
            dynamic range;
            if (wb == null) return;

            if (wb.ActiveSheet == null) return;

            range = wb.ActiveSheet.Application.Selection;            
            if (!(range is Microsoft.Office.Interop.Excel.Range)) return;

            int row = range.Row;
            int col = range.Column;
            int rowcount = range.Rows.Count;
            int colcount = range.Columns.Count;
            // A single cell has rowcount 1, so it counts as a row. When both counts exceed 1,
            // bIsRow keeps its previous value.
            if (rowcount == 1) bIsRow = true; 
            else if (colcount == 1) bIsRow = false;
            if (rowcount > 1 && colcount > 1) {
                cbxDimension.SelectedIndex = 1;
                Show2DElements(true);
                nRowOffset = row - 1;
                row -= nRowOffset;
                txtLB1.Text = string.Format("{0}", row);
                txtUB1.Text = string.Format("{0}", row + rowcount - 1);
                nColOffset = col - 1;
                col -= nColOffset;
                txtLB2.Text = string.Format("{0}", col);
                txtUB2.Text = string.Format("{0}", col + colcount - 1);
            } else {
                cbxDimension.SelectedIndex = 0;
                Show2DElements(false);
                // A one-column selection, including a single cell, takes its bounds from rows.
                // Otherwise a one-row selection takes them from columns. In both cases the unused
                // second pair is set to 1..1.
                if (colcount == 1) {
                    nRowOffset = row - 1;
                    row -= nRowOffset;
                    txtLB1.Text = string.Format("{0}", row);
                    txtUB1.Text = string.Format("{0}", row + rowcount - 1);
                    nColOffset = col - 1;
                } else {
                    nColOffset = col - 1;
                    col -= nColOffset;
                    txtLB1.Text = string.Format("{0}", col);
                    txtUB1.Text = string.Format("{0}", col + colcount - 1);
                    nRowOffset = row - 1;
                }
                txtLB2.Text = "1";
                txtUB2.Text = "1";
            }
            // Writing the address raises TxtRange_TextChanged, which parses it again and
            // regenerates the code. For a single area this reproduces the same bounds set above.
            // The original Row and Column are used here because the locals were shifted.
            txtRange.Text = GetRangeMarkName(range.Row, range.Column, rowcount, colcount);
        }
        
        private void FrmArrayBuilder_Load(object sender, EventArgs e) {
            toolTip.SetToolTip(gbxDecType, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(rbStatic, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(rbDynamic,TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(gbxColType, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(rbColNotRuntime, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(gbxDicType, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(rbEarlyBind, TooltipUtils.Tooltip_ArrayBuilder_DeclareType);
            toolTip.SetToolTip(gbxRange, TooltipUtils.Tooltip_ArrayBuilder_Range);
            toolTip.SetToolTip(txtRange, TooltipUtils.Tooltip_ArrayBuilder_Range);
            toolTip.SetToolTip(btnRangeReset, TooltipUtils.Tooltip_ArrayBuilder_Range);
            toolTip.SetToolTip(rbRead,TooltipUtils.Tooltip_ArrayBuilder_ReadExcelRange);
            toolTip.SetToolTip(rbReadHardcode, TooltipUtils.Tooltip_ArrayBuilder_ReadExcelRangeAndHardcodeValues);
            toolTip.SetToolTip(rbDoNotPopulate, TooltipUtils.Tooltip_ArrayBuilder_DoNotPopulate);

            // Passing nulls runs the tab handler once, so the controls reflect the initial tab
            // before the first code is generated.
            TabCtrl_SelectedIndexChanged(null, null);
            GenerateCode();
        }
        
        /// <summary>
        /// Opens the dialog without blocking, owned by the host's main window. The fields are
        /// stored before Show, because Show raises the Load handler on first display and that
        /// handler generates code. Later button clicks also rely on connect, pane and wb.
        /// </summary>
        public void ShowModeless(Connect cnt, CodePane pane, Workbook wb) {
            connect = cnt;
            this.pane = pane;
            this.wb = wb;
            ReApplyResources();
            // Sets the defaults each time the dialog opens: the Variant value type,
            // second-dimension boxes matching the current dimension choice, and the first tab.
            cbxValueType.Text = "Variant";
            Show2DElements(cbxDimension.SelectedIndex == 1);
            tabCtrl.SelectedIndex = 0;            
            connect.RestoreFormLocation(this);
            IWin32Window w = cnt.GetMainWindowHandle();
            this.Show(w);
        }
    }
}
