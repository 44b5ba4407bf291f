/*
 * Dialog for choosing where a list-type control gets its values: either a worksheet range address
 * or typed lines, plus an initial value picked from the resulting list. The constructor reads the
 * old value to pick the starting mode, and ShowDlgModal then shows the form and sets which panels
 * are visible. Each change to the range, the typed lines or the checkbox rebuilds the
 * initial-value list through ResetInitialValue. bDisableChanged mutes those rebuilds while the
 * code itself fills the boxes. OK hands the range, the encoded values, the mode and the chosen
 * index to the builder form, and every close shows that builder again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public class FrmSetValues : Form
    {
        #region Private Variables
        private Connect connect;
        private Excel.Workbook workbook;
        private FrmUserFormBuilder dlgUserFormBuilder;
        private string strRange;
        private string strValues;
        private int nColumnIndex;
        private string strType;
        /// <summary>
        /// True when the old value was a range address; ShowModal uses it to preset the checkbox.
        /// </summary>
        private bool bIsOldValueRange;
        /// <summary>
        /// Position in cbxInitValue, where 0 is the blank entry; OK passes it one lower, so the
        /// blank becomes -1.
        /// </summary>
        private int nListIndex;
        /// <summary>
        /// Set while the code fills the boxes, so their TextChanged handlers skip rebuilding the
        /// list and the combo box handler leaves nListIndex alone.
        /// </summary>
        private bool bDisableChanged = false;
        #endregion

        #region Controls
        private IContainer components;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtValues;
        private System.Windows.Forms.CheckBox chkFromRange;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlChkFromRange;
        private System.Windows.Forms.Panel pnlSelectRange;
        private System.Windows.Forms.Panel pnlEnterValues;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlLblEnterValues;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlInitialValue;
        private System.Windows.Forms.ComboBox cbxInitValue;
        private System.Windows.Forms.Label label3;
        #endregion

        //------------------------------------------------------------------------------
        #region Public Interface
        public FrmSetValues(FrmUserFormBuilder dlgUserFormBuilder, int nColumnIndex, string strType,
            string strOldValue, Connect connect, Excel.Workbook workbook, int nListIndex)
        {
            this.dlgUserFormBuilder = dlgUserFormBuilder;
            this.nColumnIndex = nColumnIndex;
            this.strType = strType;
            this.connect = connect;
            this.workbook = workbook;
            this.nListIndex = nListIndex;
            // The controls must exist before the old value is written into them below.
            InitializeComponent();

            // An old value that is a range address fills the range box; otherwise the box shows
            // the current selection and a braced list goes into the value lines.
            bIsOldValueRange = !strOldValue.Trim().StartsWith("{") && strOldValue.IsExcelRangeString();
            // Muted so filling both boxes triggers no rebuild; a single rebuild follows once both
            // boxes hold their final text.
            bDisableChanged = true;
            if (bIsOldValueRange)
            {
                strRange = strOldValue.Trim();
                txtRange.Text = strRange;
            }
            else
            {
                UpdateRangeText(workbook);
                InitValues(strOldValue);
            }
            bDisableChanged = false;
            ResetInitialValue();
        }

        /// <summary>
        /// bOnlyRange forces range mode and hides the checkbox and value panels. ShowModal runs
        /// first, so its checkbox preset is overridden here, and changing Checked fires
        /// ChkFromRange_CheckStateChanged, which rebuilds the list.
        /// </summary>
        public void ShowDlgModal(Form parent, bool bOnlyRange = false)
        {
            ShowModal(parent);

            if (bOnlyRange)
            {
                chkFromRange.Checked = true;
                pnlChkFromRange.Visible = false;
                pnlEnterValues.Visible = false;
            }
            else
            {
                pnlChkFromRange.Visible = true;
                pnlEnterValues.Visible = true;
            }
            RefreshControls();
        }
        //------------------------------------------------------------------------------
        private void InitValues(String strOldValue)
        {
            strOldValue = strOldValue.Trim();
            if (strOldValue == "") return;

            // Reverses GetCellValueFromText: {"a", "b"} loses its braces, separators and quotes
            // and becomes the lines a and b. Text without both braces leaves the box unchanged.
            if (strOldValue.Substring(0, 1) == "{" && 
                strOldValue.Substring(strOldValue.Length-1, 1) == "}")
            {
                strOldValue = strOldValue.Substring(1, strOldValue.Length - 2);
                strOldValue = strOldValue.Replace(", ", ",");
                strOldValue = strOldValue.Replace("\"", "");
                string[] str = strOldValue.Split(',');
                string strList = "";
                foreach (string strV in str)
                {
                    if (strList == "") strList = strV;
                    else strList += Environment.NewLine + strV;
                }
                txtValues.Text = strList;
            }
        }

        /// <summary>
        /// display dialog with parent
        /// </summary>
        public void ShowModal(Form parent)
        {
            // Show returns at once; the checkbox is preset from whether the old value was a range
            // only while it is visible.
            Show(parent);
            if (chkFromRange.Visible)
            {
                chkFromRange.Checked = bIsOldValueRange;
                txtRange.Enabled = chkFromRange.Checked;
                txtValues.Enabled = !chkFromRange.Checked;
            }
            CenterToParent();
        }

        private String GetCellValueFromText(String strValues)
        {
            if (strValues == "") return "";
            String[] strArr = strValues.GetLines();
            bool bIsNumberType = true;
            foreach (string str in strArr)
            {
                if (!str.IsNumeric())
                {
                    bIsNumberType = false;
                    break;
                }
            }
            String retVal = "";
            if (strType == VBACtrlNames.ComboBox || strType == VBACtrlNames.ListBox)
            {
                foreach (string str in strArr)
                {

                    if (bIsNumberType)
                    {
                        if (retVal == "") retVal = String.Format("{0}", str);
                        else retVal += String.Format(", {0}", str);


                    }
                    else
                    {
                        if (retVal == "") retVal = String.Format("\"{0}\"", str);
                        else retVal += String.Format(", \"{0}\"", str);
                    }
                }
                if (retVal != "") retVal = "{" + retVal + "}";
            }
            else
            {
                foreach (string str in strArr)
                {
                    if (retVal == "") retVal = str;
                    else retVal += str;
                }
            }
            return retVal;
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Event Handling
        private void BtnOK_Click(object sender, EventArgs e)
        {
            strRange = txtRange.Text;
            strValues = GetCellValueFromText(txtValues.Text);

            bool bOK = strRange.IsExcelRangeString();
            // With the checkbox hidden the dialog is range-only, so range mode is assumed.
            bool bFromRange = chkFromRange.Visible ? chkFromRange.Checked : true;
            // nListIndex-1 turns the combo box position into an index into the value list, because
            // position 0 is the blank entry.
            dlgUserFormBuilder.SetRangeText(strRange, strValues,
                bFromRange, nListIndex-1);
            // Closing fires FrmSetValues_FormClosing, which shows the builder form again.
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each new Excel selection replaces the range text, and the list is rebuilt once while
        /// bDisableChanged mutes the text-change handler. Any failure falls back to $A$1.
        /// </summary>
        private void Workbook_SheetSelectionChange(object Sh, Excel.Range Target)
        {
            try
            {
                Excel.Worksheet sht = (Worksheet)Sh;

                bDisableChanged = true;
                UpdateRangeText(sht, Target);
                ResetInitialValue();
                bDisableChanged = false;
            }
            catch
            {
                strRange = "$A$1";
                txtRange.Text = strRange;
            }

        }

        /// <summary>
        /// Falls back to $A$1 when the active sheet or the selection cannot be read as a worksheet
        /// and a range.
        /// </summary>
        private void UpdateRangeText(Excel.Workbook workbook)
        {
            try
            {
                Excel.Worksheet sht = workbook.ActiveSheet;
                Excel.Range selection = sht.Application.Selection;

                UpdateRangeText(sht, selection);
            }
            catch
            {
                strRange = "$A$1";
                txtRange.Text = strRange;
            }
        }

        /// <summary>
        /// Doubles any single quote in the sheet name, so a sheet named Q'1 with B2 selected gives
        /// 'Q''1'!$B$2.
        /// </summary>
        private void UpdateRangeText(Excel.Worksheet sht, Excel.Range selection)
        {
            // The result has the form 'SheetName'!$A$1:$B$3, built from the quoted sheet name and
            // the A1-style address of the selection.
            strRange = String.Format("'{0}'!{1}",
                           sht.Name.Replace("'", "''"),
                           selection.get_Address(Type.Missing, Type.Missing,
                                                 XlReferenceStyle.xlA1,
                                                 Type.Missing, Type.Missing));
            txtRange.Text = strRange;
        }

        private void ChkFromRange_CheckStateChanged(object sender, EventArgs e)
        {
            RefreshControls();
            ResetInitialValue();
        }

        /// <summary>
        /// Enables exactly one of the two inputs to match the mode; nothing changes while the
        /// checkbox is hidden.
        /// </summary>
        private void RefreshControls()
        {
            if (chkFromRange.Visible)
            {
                txtRange.Enabled = chkFromRange.Checked;
                txtValues.Enabled = !chkFromRange.Checked;
            }
        }

        private void FrmSetValues_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on OK, on Cancel and on the window's close button alike.
            dlgUserFormBuilder.ShowDlg();
        }

        private void TxtRange_TextChanged(object sender, EventArgs e)
        {
            if (!bDisableChanged)
            {
                ResetInitialValue();
            }
        }

        private void TxtValues_TextChanged(object sender, EventArgs e)
        {
            if (!bDisableChanged)
            {
                ResetInitialValue();
            }
        }

        /// <summary>
        /// Rebuilds the initial-value choices from the source the checkbox selects: the range text
        /// as typed, or the typed lines encoded the same way OK encodes them. A blank entry always
        /// heads the list. A stored index past the end falls back to 0, the blank.
        /// </summary>
        private void ResetInitialValue()
        {
            String strOldValue = "";
            if (chkFromRange.Checked)
            {
                strOldValue = txtRange.Text;
            }
            else
            {
                strOldValue = GetCellValueFromText(txtValues.Text);
            }

            List<string> strList = strOldValue.GetListFromInitialValue(workbook);
            cbxInitValue.Items.Clear();
            cbxInitValue.Items.Add("");
            cbxInitValue.Items.AddRange(strList.ToArray());
            if (cbxInitValue.Items.Count > 0)
            {
                nListIndex = nListIndex < cbxInitValue.Items.Count ? nListIndex : 0;
                cbxInitValue.SelectedIndex = nListIndex;
            }

        }

        /// <summary>
        /// Only user choices are recorded; selections made while the code fills the boxes leave
        /// nListIndex unchanged.
        /// </summary>
        private void CbxInitValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bDisableChanged)
            {
                nListIndex = cbxInitValue.SelectedIndex;
            }
        }
        #endregion

        //------------------------------------------------------------------------------
        #region Form Layout
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout table rows from top to bottom: mode checkbox, range box, values label, values
        /// box, initial value, buttons. cbxInitValue is a drop-down list, so only listed values can
        /// be chosen, and the form stays on top of other windows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSetValues));
            txtRange = new System.Windows.Forms.TextBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            txtValues = new System.Windows.Forms.TextBox();
            chkFromRange = new System.Windows.Forms.CheckBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pnlChkFromRange = new System.Windows.Forms.Panel();
            pnlSelectRange = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            pnlEnterValues = new System.Windows.Forms.Panel();
            pnlButtons = new System.Windows.Forms.Panel();
            pnlLblEnterValues = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            pnlInitialValue = new System.Windows.Forms.Panel();
            cbxInitValue = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            pnlChkFromRange.SuspendLayout();
            pnlSelectRange.SuspendLayout();
            pnlEnterValues.SuspendLayout();
            pnlButtons.SuspendLayout();
            pnlLblEnterValues.SuspendLayout();
            pnlInitialValue.SuspendLayout();
            SuspendLayout();
            // txtRange
            resources.ApplyResources(txtRange, "txtRange");
            txtRange.Name = "txtRange";
            txtRange.TextChanged += new EventHandler(TxtRange_TextChanged);
            // btnOK
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(BtnOK_Click);
            // btnCancel
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(BtnCancel_Click);
            // txtValues
            resources.ApplyResources(txtValues, "txtValues");
            txtValues.Name = "txtValues";
            txtValues.TextChanged += new EventHandler(TxtValues_TextChanged);
            // chkFromRange
            resources.ApplyResources(chkFromRange, "chkFromRange");
            chkFromRange.Name = "chkFromRange";
            chkFromRange.UseVisualStyleBackColor = true;
            chkFromRange.CheckStateChanged += new EventHandler(ChkFromRange_CheckStateChanged);
            // tableLayoutPanel1
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(pnlChkFromRange, 0, 0);
            tableLayoutPanel1.Controls.Add(pnlSelectRange, 0, 1);
            tableLayoutPanel1.Controls.Add(pnlEnterValues, 0, 3);
            tableLayoutPanel1.Controls.Add(pnlButtons, 0, 5);
            tableLayoutPanel1.Controls.Add(pnlLblEnterValues, 0, 2);
            tableLayoutPanel1.Controls.Add(pnlInitialValue, 0, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // pnlChkFromRange
            resources.ApplyResources(pnlChkFromRange, "pnlChkFromRange");
            pnlChkFromRange.Controls.Add(chkFromRange);
            pnlChkFromRange.Name = "pnlChkFromRange";
            // pnlSelectRange
            resources.ApplyResources(pnlSelectRange, "pnlSelectRange");
            pnlSelectRange.Controls.Add(label1);
            pnlSelectRange.Controls.Add(txtRange);
            pnlSelectRange.Name = "pnlSelectRange";
            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // pnlEnterValues
            resources.ApplyResources(pnlEnterValues, "pnlEnterValues");
            pnlEnterValues.Controls.Add(txtValues);
            pnlEnterValues.Name = "pnlEnterValues";
            // pnlButtons
            resources.ApplyResources(pnlButtons, "pnlButtons");
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Name = "pnlButtons";
            // pnlLblEnterValues
            resources.ApplyResources(pnlLblEnterValues, "pnlLblEnterValues");
            pnlLblEnterValues.Controls.Add(label2);
            pnlLblEnterValues.Name = "pnlLblEnterValues";
            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // pnlInitialValue
            resources.ApplyResources(pnlInitialValue, "pnlInitialValue");
            pnlInitialValue.Controls.Add(cbxInitValue);
            pnlInitialValue.Controls.Add(label3);
            pnlInitialValue.Name = "pnlInitialValue";
            // cbxInitValue
            cbxInitValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxInitValue.FormattingEnabled = true;
            resources.ApplyResources(cbxInitValue, "cbxInitValue");
            cbxInitValue.Name = "cbxInitValue";
            cbxInitValue.SelectedIndexChanged += new EventHandler(CbxInitValue_SelectedIndexChanged);
            // label3
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // FrmSetValues
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSetValues";
            TopMost = true;
            FormClosing += new FormClosingEventHandler(FrmSetValues_FormClosing);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            pnlChkFromRange.ResumeLayout(false);
            pnlChkFromRange.PerformLayout();
            pnlSelectRange.ResumeLayout(false);
            pnlSelectRange.PerformLayout();
            pnlEnterValues.ResumeLayout(false);
            pnlEnterValues.PerformLayout();
            pnlButtons.ResumeLayout(false);
            pnlLblEnterValues.ResumeLayout(false);
            pnlInitialValue.ResumeLayout(false);
            pnlInitialValue.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
