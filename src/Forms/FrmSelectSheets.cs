/*
 * Modal dialog for picking one workbook, from the names Connect supplies, and any number of its
 * worksheets. The constructor fills the workbook list and preselects the active workbook, falling
 * back to the first entry. Each workbook change reloads the sheet list through
 * CbxWorkbook_SelectedIndexChanged. After the dialog returns OK, GetSelection gives the chosen
 * sheet names as one comma-separated string.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public class FrmSelectSheets : Form
    {
        private System.Windows.Forms.Label lblWorkbook;
        private System.Windows.Forms.ComboBox cbxWorkbook;
        private System.Windows.Forms.ListBox lstSheet;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private Connect connect = null;
        private System.ComponentModel.IContainer components = null;

        public FrmSelectSheets()
        {
            InitializeComponent();
        }

        public FrmSelectSheets(Connect connect)
        {
            // Connect must be stored before a workbook is selected below, because selecting fires
            // CbxWorkbook_SelectedIndexChanged, which calls connect.GetWorkbookByName.
            this.connect = connect;
            InitializeComponent();
            cbxWorkbook.Items.Clear();
            List<string> lstWorkbooks = connect.GetListOfWorkbooks();
            cbxWorkbook.Items.AddRange(lstWorkbooks.ToArray());

            Workbook wb = connect.GetActiveWorkbook();
            if (wb!=null)
            {
                int lstIndex = 0;
                // Matches the active workbook by exact Name. If it is missing, or there is no
                // active workbook, the first entry is selected below.
                foreach (string s in cbxWorkbook.Items)
                {
                    if (s == wb.Name)
                    {
                        cbxWorkbook.SelectedIndex = lstIndex;
                        break;
                    }
                    lstIndex++;
                }
            }
            if (cbxWorkbook.SelectedIndex==-1 && cbxWorkbook.Items.Count>0) cbxWorkbook.SelectedIndex = 0;
        }
        private void CbxWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = cbxWorkbook.Text;
            Workbook workBook = connect.GetWorkbookByName(s);
            // Clearing first makes a workbook switch replace the sheet list, which also drops any
            // sheets selected before.
            lstSheet.Items.Clear();
            // Iterates Worksheets only, so chart sheets in the workbook are not listed
            // here.
            foreach (Worksheet ws in workBook.Worksheets)
            {
                lstSheet.Items.Add(ws.Name);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        public string GetSelection()
        {
            string result = "";
            // Joins the selected names with ", ". For example, selecting Sheet1 and Data returns
            // "Sheet1, Data", and no selection returns an empty string.
            foreach (string s in lstSheet.SelectedItems)
            {
                if (result != "") result += ", ";
                result += s;
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectSheets));
            this.lblWorkbook = new System.Windows.Forms.Label();
            this.cbxWorkbook = new System.Windows.Forms.ComboBox();
            this.lstSheet = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWorkbook
            // 
            resources.ApplyResources(this.lblWorkbook, "lblWorkbook");
            this.lblWorkbook.Name = "lblWorkbook";
            // 
            // cbxWorkbook
            // 
            this.cbxWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWorkbook.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWorkbook, "cbxWorkbook");
            this.cbxWorkbook.Name = "cbxWorkbook";
            this.cbxWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxWorkbook_SelectedIndexChanged);
            // 
            // lstSheet
            // 
            this.lstSheet.FormattingEnabled = true;
            resources.ApplyResources(this.lstSheet, "lstSheet");
            this.lstSheet.Name = "lstSheet";
            this.lstSheet.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmSelectSheets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstSheet);
            this.Controls.Add(this.cbxWorkbook);
            this.Controls.Add(this.lblWorkbook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectSheets";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
