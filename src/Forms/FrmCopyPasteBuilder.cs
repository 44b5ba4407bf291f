/*
 * Builds a VBA snippet that copies or cuts a range from one workbook and sheet and then pastes it
 * over, or inserts it at, a range in another workbook and sheet. Init stores the Connect and
 * CodePane, reapplies localized resources, sets the default options, loads the workbook lists, and
 * generates the first snippet. Each option change updates the cached selection fields and calls
 * GenerateCode, which rebuilds strCode from scratch and shows it in txtCode. Closing only hides
 * the form unless ForceClose is called, so the same instance and its choices are reused. Insert
 * sets bInsert and hands the pane back through Connect.DlgCopyAndPasteDone.
 */
using PelneLia.Interop.VBAExtensibility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValneTec.Properties;

namespace ValneTec.Forms
{
    public partial class FrmCopyPasteBuilder : Form
    {
        /// <summary>
        /// Set by Init and used to list workbooks and sheets. Most handlers dereference it without
        /// a null check, so Init must run before the workbook combos change.
        /// </summary>
        private Connect connect = null;

        /// <summary>
        /// Holds the last list returned by Connect.GetWorkbooks; both workbook combos are filled
        /// from it.
        /// </summary>
        private List<string> workbookNames;

        /// <summary>
        /// Tag of the last clicked paste radio button. It is emitted verbatim as the Paste:=
        /// argument.
        /// </summary>
        private string strPasteOption = "xlPasteAll";
        /// <summary>
        /// Tag of the last clicked operation radio button. The None value adds no Operation
        /// argument to the snippet.
        /// </summary>
        private string strOperationOption = "xlPasteSpecialOperationNone";
        /// <summary>
        /// These captions serve as the cbxMode items and as the values GenerateCode and
        /// CbxMode_SelectedIndexChanged compare against, so the two uses must stay identical.
        /// </summary>
        private string strMode1 = "Paste Over Existing Range";
        private string strMode2 = "Insert and Shift Cells Down";
        private string strMode3 = "Insert and Shift Cells To Right";

        /// <summary>
        /// Lets FormClosing tell a real close apart from a hide. Only ForceClose sets it.
        /// </summary>
        private bool bForceClose = false;
        /// <summary>
        /// Becomes true when Insert is pressed, and false after Copy or Close. This lets a caller
        /// tell whether the last action asked for insertion.
        /// </summary>
        public bool bInsert = false;

        /// <summary>
        /// Source selection cached by the handlers. Empty text means that part of the qualifier is
        /// left out of the snippet.
        /// </summary>
        private string whatWorkbook = "";
        private string whatWorksheet = "";
        private string whatRange = "";

        /// <summary>
        /// Destination selection, kept the same way as the source fields.
        /// </summary>
        private string whichWorkbook = "";
        private string whichWorksheet = "";
        private string whichRange = "";

        /// <summary>
        /// Code pane given to Init and passed back to Connect when Insert is pressed.
        /// </summary>
        private CodePane pane;
        /// <summary>
        /// Last generated snippet. It backs GeneratedCode and the clipboard copy.
        /// </summary>
        private string strCode;

        public string GeneratedCode
        {
            get
            {
                return strCode;
            }
        }

        /// <summary>
        /// The order matters. Resources first rebuild the combo items, then defaults are set, and
        /// RefreshWorkbook's selections fire the sheet loaders before the final GenerateCode.
        /// </summary>
        public void Init(Connect connect, CodePane pane)
        {
            this.connect = connect;
            this.pane = pane;

            ReApplyResources();

            // The combo items were just re-added by ReApplyResources, so the selection must be set
            // again. Index 0 is the only choice that allows PasteSpecial.
            cbxCopyOrCut.SelectedIndex = 0;
            radAll.Checked = true;
            radOperationNone.Checked = true;
            // Set directly because checking a radio button from code does not raise its Click
            // handler, which is what normally stores the Tag.
            strPasteOption = "xlPasteAll";
            strOperationOption = "xlPasteSpecialOperationNone";

            RefreshWorkbook();

            GenerateCode();
        }
        /// <summary>
        /// Reloads text and layout from the form's resources so the controls follow the current UI
        /// culture. The combo item lists are cleared and rebuilt, which drops their selections.
        /// </summary>
        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyPasteBuilder));
            // General
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.cbxCopyOrCut, "cbxCopyOrCut");
            this.cbxCopyOrCut.Items.Clear();
            this.cbxCopyOrCut.Items.AddRange(new object[]{
            resources.GetString("cbxCopyOrCut.Items"),
            resources.GetString("cbxCopyOrCut.Items1")});
            resources.ApplyResources(this.cbxWhatWorkbook, "cbxWhatWorkbook");
            resources.ApplyResources(this.label2, "label2");
            resources.ApplyResources(this.label3, "label3");
            resources.ApplyResources(this.label4, "label4");
            resources.ApplyResources(this.cbxWhatWorksheet, "cbxWhatWorksheet");
            resources.ApplyResources(this.label5, "label5");
            resources.ApplyResources(this.label6, "label6");
            resources.ApplyResources(this.label7, "label7");
            resources.ApplyResources(this.cbxWhichWorksheet, "cbxWhichWorksheet");
            resources.ApplyResources(this.label8, "label8");
            resources.ApplyResources(this.cbxWhichWorkbook, "cbxWhichWorkbook");
            resources.ApplyResources(this.label9, "label9");
            // lblCodeOutput reads its resources under the key label10.
            resources.ApplyResources(this.lblCodeOutput, "label10");
            resources.ApplyResources(this.txtCode, "txtCode");
            resources.ApplyResources(this.btnClose, "btnClose");
            resources.ApplyResources(this.btnCopy, "btnCopy");
            resources.ApplyResources(this.btnInsert, "btnInsert");
            resources.ApplyResources(this.txtWhatRange, "txtWhatRange");
            resources.ApplyResources(this.txtWhichRange, "txtWhichRange");
            // Paste Special Group
            resources.ApplyResources(this.gbxPasteSpecial, "gbxPasteSpecial");
            // transpose and skip blanks
            resources.ApplyResources(this.chkTranspose, "chkTranspose");
            resources.ApplyResources(this.chkSkipBlanks, "chkSkipBlanks");
            // operation group
            resources.ApplyResources(this.groupBox3, "groupBox3");
            resources.ApplyResources(this.radOperationDivide, "radOperationDivide");
            resources.ApplyResources(this.radOperationMultiply, "radOperationMultiply");
            resources.ApplyResources(this.radOperationSubtract, "radOperationSubtract");
            resources.ApplyResources(this.radOperationAdd, "radOperationAdd");
            resources.ApplyResources(this.radOperationNone, "radOperationNone");
            // paste group
            resources.ApplyResources(this.groupBox2, "groupBox2");
            resources.ApplyResources(this.radAllMergingConditionalFormats, "radAllMergingConditionalFormats");
            resources.ApplyResources(this.radValuesAndNumberFormats, "radValuesAndNumberFormats");
            resources.ApplyResources(this.radFormulasAndNumberFormats, "radFormulasAndNumberFormats");
            resources.ApplyResources(this.radColumnWidths, "radColumnWidths");
            resources.ApplyResources(this.radAllExceptBorders, "radAllExceptBorders");
            resources.ApplyResources(this.radAllUsingSourceTheme, "radAllUsingSourceTheme");
            resources.ApplyResources(this.radValidation, "radValidation");
            resources.ApplyResources(this.radComments, "radComments");
            resources.ApplyResources(this.radFormats, "radFormats");
            resources.ApplyResources(this.radValues, "radValues");
            resources.ApplyResources(this.radFormulas, "radFormulas");
            resources.ApplyResources(this.radAll, "radAll");
            resources.ApplyResources(this.chkPasteSpecial, "chkPasteSpecial");
            // form
            resources.ApplyResources(this, "$this");
            // Clearing resets the selection to -1, so setting index 0 afterwards raises
            // CbxMode_SelectedIndexChanged and regenerates the code.
            this.cbxMode.Items.Clear();
            this.cbxMode.Items.Add(this.strMode1);
            this.cbxMode.Items.Add(this.strMode2);
            this.cbxMode.Items.Add(this.strMode3);
            this.cbxMode.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills both workbook combos from the same list. Selecting index 0 raises each combo's
        /// SelectedIndexChanged, which loads that side's sheets and regenerates the code.
        /// </summary>
        private void RefreshWorkbook()
        {
            workbookNames = connect.GetWorkbooks();
            cbxWhatWorkbook.Items.Clear();
            cbxWhichWorkbook.Items.Clear();

            foreach (var workbookName in workbookNames)
            {
                cbxWhatWorkbook.Items.Add(workbookName);
                cbxWhichWorkbook.Items.Add(workbookName);
            }
            if (cbxWhatWorkbook.Items.Count > 0)
                cbxWhatWorkbook.SelectedIndex = 0;
            if (cbxWhichWorkbook.Items.Count > 0)
                cbxWhichWorkbook.SelectedIndex = 0;

            // With no workbooks returned, nothing is selected and these become empty text, so
            // GenerateCode leaves out the workbook prefix.
            whatWorkbook = cbxWhatWorkbook.Text;
            whichWorkbook = cbxWhichWorkbook.Text;
        }

        public FrmCopyPasteBuilder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered for HelpButtonClicked but does nothing.
        /// </summary>
        private void FrmCopyPasteBuilder_HelpButtonClicked(object sender, CancelEventArgs e)
        {
        }

        private void CbxCopyOrCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void CbxWhatWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            whatWorkbook = cbxWhatWorkbook.Text;
            // Replaces the sheet list whenever the source workbook changes. The first sheet is
            // then selected, which also fires CbxWhatWorksheet_SelectedIndexChanged.
            List<string> sheetNames = connect.GetSheets(cbxWhatWorkbook.Text, true);
            cbxWhatWorksheet.Items.Clear();

            foreach (var sheetName in sheetNames)
            {
                cbxWhatWorksheet.Items.Add(sheetName);
            }
            if (cbxWhatWorksheet.Items.Count > 0)
            {
                cbxWhatWorksheet.SelectedIndex = 0;
                whatWorksheet = cbxWhatWorksheet.Text;
            }
            else
            {
                // No sheets means no Worksheets qualifier in the snippet.
                whatWorksheet = "";
            }
            GenerateCode();
        }
        private void CbxWhichWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            whichWorkbook = cbxWhichWorkbook.Text;
            // Mirrors the source-side handler for the destination workbook.
            List<string> sheetNames = connect.GetSheets(cbxWhichWorkbook.Text, true);
            cbxWhichWorksheet.Items.Clear();

            foreach (var sheetName in sheetNames)
            {
                cbxWhichWorksheet.Items.Add(sheetName);
            }
            if (cbxWhichWorksheet.Items.Count > 0)
            {
                cbxWhichWorksheet.SelectedIndex = 0;
                whichWorksheet = cbxWhichWorksheet.Text;
            }
            else
            {
                whichWorksheet = "";
            }
            GenerateCode();
        }
        private void CbxWhatWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            whatWorksheet = cbxWhatWorksheet.Text;
            GenerateCode();
        }
        private void CbxWhichWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            whichWorksheet = cbxWhichWorksheet.Text;
            GenerateCode();
        }

        /// <summary>
        /// If the box is cleared, it is refilled with a default range. Setting Text raises this
        /// handler again, and that nested call sees non-empty text and stops there. Selecting all
        /// of the text lets the next keystroke replace the default.
        /// </summary>
        private void TxtWhatRange_TextChanged(object sender, EventArgs e)
        {
            if (txtWhatRange.Text.Trim() == "")
            {
                txtWhatRange.Text = "A1:A10";
                txtWhatRange.Select(0, txtWhatRange.Text.Length);
            }
            whatRange = txtWhatRange.Text.Trim();
            GenerateCode();
        }

        private void TxtWhichRange_TextChanged(object sender, EventArgs e)
        {
            // Same default-on-empty rule as the source box, with a B-column default.
            if (txtWhichRange.Text.Trim() == "")
            {
                txtWhichRange.Text = "B1:B10";
                txtWhichRange.Select(0, txtWhichRange.Text.Length);
            }
            // GenerateCode re-reads and trims both boxes itself, so the untrimmed value stored
            // here is replaced on the next line's call.
            whichRange = txtWhichRange.Text;
            GenerateCode();
        }
        /// <summary>
        /// Assembles the snippet as qualifier chains. For example, workbook Book1.xlsx, sheet
        /// Sheet1, range A1:A10 and verb Copy give
        /// Workbooks("Book1.xlsx").Worksheets("Sheet1").Range("A1:A10").Copy. The special names
        /// ThisWorkbook and ActiveSheet are emitted bare, not quoted.
        /// </summary>
        private void GenerateCode()
        {
            // Runs first so the paste-special group's visibility matches the current copy/cut
            // choice before the snippet is built.
            RefreshPasteSpecial();
            string strCopyOrCut = cbxCopyOrCut.Text;
            string whatWorkbookSyntax = "";
            string whatWorksheetSyntax = "";
            string whatRangeSyntax;
            string whichWorkbookSyntax = "";
            string whichWorksheetSyntax = "";
            string whichRangeSyntax;
            string strWhat;
            string strWhich;

            // Taken from the text boxes on every call, so the range fields always reflect the
            // trimmed box contents.
            whatRange = txtWhatRange.Text.Trim();
            whichRange = txtWhichRange.Text.Trim();

            if (whatWorkbook == "")
            {
                whatWorkbookSyntax = "";
            }
            else if(whatWorkbook == "ThisWorkbook")
            {
                whatWorkbookSyntax = whatWorkbook + ".";
            }
            else
            {
                whatWorkbookSyntax = string.Format("Workbooks(\"{0}\").", whatWorkbook);
            }

            if (whatWorksheet == "")
            {
                whatWorksheetSyntax = "";
            }
            else if (whatWorksheet == "ActiveSheet")
            {
                whatWorksheetSyntax = "ActiveSheet.";
            }
            else
            {
                whatWorksheetSyntax = string.Format("Worksheets(\"{0}\").", whatWorksheet);
            }

            // Ends with a dot so the copy or cut verb appends directly. The destination range
            // below has no trailing dot because a method name or a space follows it.
            whatRangeSyntax = string.Format("Range(\"{0}\").", whatRange);

            if (whichWorkbook == "")
            {
                whichWorkbookSyntax = "";
            }
            else if (whichWorkbook == "ThisWorkbook")
            {
                whichWorkbookSyntax = whichWorkbook + ".";
            }
            else
            {
                whichWorkbookSyntax = string.Format("Workbooks(\"{0}\").", whichWorkbook);
            }

            if (whichWorksheet == "")
            {
                whichWorksheetSyntax = "";
            }
            else if (whichWorksheet == "ActiveSheet")
            {
                whichWorksheetSyntax = "ActiveSheet.";
            }
            else
            {
                whichWorksheetSyntax = string.Format("Worksheets(\"{0}\").", whichWorksheet);
            }

            whichRangeSyntax = string.Format("Range(\"{0}\")", whichRange);

            // strWhat ends with the verb taken from the copy/cut combo text.
            strWhat = string.Format("{0}{1}{2}{3}", whatWorkbookSyntax, whatWorksheetSyntax, whatRangeSyntax, strCopyOrCut);
            strWhich = string.Format("{0}{1}{2}", whichWorkbookSyntax, whichWorksheetSyntax, whichRangeSyntax);

            // Mode is matched by caption text, not by index.
            if (cbxMode.Text == strMode1)
            {
                // PasteSpecial form applies only when the first copy/cut item is selected and the
                // checkbox is ticked. Otherwise the destination is passed as an argument to the
                // verb.
                if (cbxCopyOrCut.SelectedIndex == 0 && chkPasteSpecial.Checked) 
                {
                    strCode = strWhat + Environment.NewLine;

                    string strPaste = string.Format("Paste:={0}", strPasteOption);
                    // Optional arguments are appended only when they differ from their unset
                    // state.
                    string strOperation = strOperationOption == "xlPasteSpecialOperationNone" ? "" : string.Format(", Operation:={0}", strOperationOption);
                    string strSkipBlanks = chkSkipBlanks.Checked ? ", SkipBlanks:=True" : "";
                    string strTranspose = chkTranspose.Checked ? ", Transpose:=True" : "";
                    string strAllParameters = string.Format("{0}{1}{2}{3}", strPaste, strOperation, strSkipBlanks, strTranspose);
                    // When any optional argument exists, the list is broken after the first comma
                    // with a VBA line continuation. For example, Paste:=xlPasteValues, _ then a
                    // new line with two spaces and Operation:=xlPasteSpecialOperationAdd,
                    // SkipBlanks:=True.
                    bool bLongLine = (strOperation != "" || strSkipBlanks != "" || strTranspose != "");
                    if (bLongLine)
                    {
                        int pos = strAllParameters.IndexOf(", ");
                        string strPart1 = strAllParameters.Substring(0, pos + 2);
                        string strPart2 = strAllParameters.Substring(pos + 2);
                        strAllParameters = string.Format("{0}_{1}  {2}", strPart1, Environment.NewLine, strPart2);
                    }
                    // Paste constants longer than 24 characters also push the whole argument list
                    // to a continuation line. These are AllMergingConditionalFormats (35),
                    // FormulasAndNumberFormats (31), ValuesAndNumberFormats (29) and
                    // AllUsingSourceTheme (26). xlPasteAllExceptBorders is 23, so it stays on the
                    // same line.
                    strCode += string.Format("{0}.PasteSpecial {1}{2}",
                                        strWhich,
                                        strPasteOption.Length > 24 ? "_" + Environment.NewLine + "  " : "",
                                        strAllParameters);
                }
                else
                {
                    // Single-statement form: the verb followed by the destination range as its
                    // argument, separated by a space.
                    strCode = string.Format("{0} {1}", strWhat, strWhich);
                    // Lines over 70 characters are split just after the verb. pos is the index of
                    // the dot before the verb, and offset adds the dot, the verb and the trailing
                    // space. For Copy, that is 4 + 2 = 6 characters, so the break falls right
                    // after ".Copy ".
                    if (strCode.Length > 70)
                    {
                        int offset = strCopyOrCut.Length + 2;
                        int pos = strCode.IndexOf(string.Format(".{0} ", strCopyOrCut));
                        string strPart1 = strCode.Substring(0, pos + offset);
                        string strPart2 = strCode.Substring(pos + offset);
                        strCode = string.Format("{0}_{1}  {2}", strPart1, Environment.NewLine, strPart2);
                    }
                }
            }
            else
            {
                // Insert modes put the copy or cut on its own line and then insert at the
                // destination. No paste-special options apply here.
                strCode = strWhat;

                if (cbxMode.Text == strMode2)
                {
                    strCode += string.Format("\r\n{0}.Insert Shift:={1}", strWhich, "xlShiftDown");
                }
                else
                {
                    strCode += string.Format("\r\n{0}.Insert Shift:={1}", strWhich, "xlShiftToRight");
                }
            }  

            txtCode.Text = strCode;
        }

        /// <summary>
        /// Paste special is offered only for the first copy/cut item. For any other item the
        /// checkbox is disabled and the options group is hidden, whatever its checked state.
        /// </summary>
        private void RefreshPasteSpecial()
        {
            if (cbxCopyOrCut.SelectedIndex == 0)
            {
                chkPasteSpecial.Enabled = true;
                if (chkPasteSpecial.Checked)
                {
                    gbxPasteSpecial.Visible = true;
                }
                else
                {
                    gbxPasteSpecial.Visible = false;
                }
            }
            else
            {
                chkPasteSpecial.Enabled = false;
                gbxPasteSpecial.Visible = false;
            }
        }

        /// <summary>
        /// Connect receives the pane and can read GeneratedCode. The form stays open.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {

            bInsert = true;
            if (connect != null)
                connect.DlgCopyAndPasteDone(pane);
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            // Copies the last generated snippet as it currently appears in txtCode.
            Clipboard.SetText(strCode);
            bInsert = false;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Close();
        }

        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        /// <summary>
        /// Unless ForceClose was used, closing is cancelled and the form is only hidden. This keeps
        /// the instance and its selections for the next time it is shown.
        /// </summary>
        private void FrmCopyPasteBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                Hide();
                e.Cancel = true;
            }
        }

        private void ChkPasteSpecial_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        /// <summary>
        /// Shared by all paste radio buttons. Each button's Tag holds the constant to emit, so a
        /// new option needs only a Tag and this handler.
        /// </summary>
        private void RadPaste_Click(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            strPasteOption = rad.Tag.ToString();
            GenerateCode();
        }

        /// <summary>
        /// Shared by all operation radio buttons, using the same Tag-to-constant scheme as the
        /// paste buttons.
        /// </summary>
        private void RadOperation_Click(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            strOperationOption = rad.Tag.ToString();
            GenerateCode();

        }

        private void ChkSkipBlanks_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();

        }

        private void ChkTranspose_CheckedChanged(object sender, EventArgs e)
        {
            GenerateCode();

        }

        private void CbxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside the paste-over mode the options group is only disabled, not hidden.
            // GenerateCode ignores it in that case anyway.
            gbxPasteSpecial.Enabled = cbxMode.Text == strMode1;
            GenerateCode();
        }

        private void FrmCopyPasteBuilder_Move(object sender, EventArgs e)
        {
            // Saves the position on every move. The null-conditional call covers moves raised
            // before Init has stored connect.
            connect?.SaveFormLocation(this);
        }
    }
}
