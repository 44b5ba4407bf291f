/*
 * Modal dialog that lists the names of the given VBComponents in a combo box. Index reports the
 * selected position, which matches the order of the list passed in. DialogResult stays Cancel
 * unless OK is clicked, so Cancel and closing the window both report Cancel.
 */
using PelneLia.Interop.VBAExtensibility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public class FrmSelectPane : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxPane;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Updated by CbxPane_SelectedIndexChanged. It stays at its default 0 when the list is
        /// empty.
        /// </summary>
        public int Index
        {
            get;
            set;
        }
        private System.ComponentModel.IContainer components = null;
        public FrmSelectPane()
        {
            InitializeComponent();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        public FrmSelectPane(List<VBComponent> lstComp)
        {
            InitializeComponent();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            foreach (VBComponent c in lstComp)
            {
                this.cbxPane.Items.Add(c.Name);
            }
            // Preselects the first component, so pressing OK at once returns Index 0.
            if (cbxPane.Items.Count>0) this.cbxPane.SelectedIndex = 0;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CbxPane_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index is -1 whenever the combo box has no selection.
            this.Index = cbxPane.SelectedIndex;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectPane));
            this.label1 = new System.Windows.Forms.Label();
            this.cbxPane = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbxPane
            // 
            this.cbxPane.FormattingEnabled = true;
            resources.ApplyResources(this.cbxPane, "cbxPane");
            this.cbxPane.Name = "cbxPane";
            this.cbxPane.SelectedIndexChanged += new System.EventHandler(this.CbxPane_SelectedIndexChanged);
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
            // FrmSelectPane
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbxPane);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectPane";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
