using ValneTec.Properties;

namespace ValneTec.Forms {
    partial class FrmStringBuilder {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStringBuilder));
            this.btnInsertVariable = new System.Windows.Forms.Button();
            this.btnAddCode = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblProcedure = new System.Windows.Forms.Label();
            this.cbxProcedure = new System.Windows.Forms.ComboBox();
            this.cbxVariable = new System.Windows.Forms.ComboBox();
            this.lblVariable = new System.Windows.Forms.Label();
            this.txtStrings = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPreviewProc = new System.Windows.Forms.Label();
            this.txtNewVariable = new System.Windows.Forms.TextBox();
            this.chkNewVariable = new System.Windows.Forms.CheckBox();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.chkLocation = new System.Windows.Forms.CheckBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtPreviewProc = new ValneTec.UserCtrl.CodeTextBox();
            this.txtOrgProc = new ValneTec.UserCtrl.CodeTextBox();
            this.btnEditFormat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnInsertVariable
            // 
            resources.ApplyResources(this.btnInsertVariable, "btnInsertVariable");
            this.btnInsertVariable.Name = "btnInsertVariable";
            this.btnInsertVariable.UseVisualStyleBackColor = true;
            this.btnInsertVariable.Click += new System.EventHandler(this.BtnInsertVariable_Click);
            // 
            // btnAddCode
            // 
            resources.ApplyResources(this.btnAddCode, "btnAddCode");
            this.btnAddCode.Name = "btnAddCode";
            this.btnAddCode.UseVisualStyleBackColor = true;
            this.btnAddCode.Click += new System.EventHandler(this.BtnAddCode_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // lblProcedure
            // 
            resources.ApplyResources(this.lblProcedure, "lblProcedure");
            this.lblProcedure.Name = "lblProcedure";
            // 
            // cbxProcedure
            // 
            this.cbxProcedure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProcedure.FormattingEnabled = true;
            resources.ApplyResources(this.cbxProcedure, "cbxProcedure");
            this.cbxProcedure.Name = "cbxProcedure";
            this.cbxProcedure.TextChanged += new System.EventHandler(this.CbxProcedure_TextChanged);
            // 
            // cbxVariable
            // 
            this.cbxVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVariable.FormattingEnabled = true;
            resources.ApplyResources(this.cbxVariable, "cbxVariable");
            this.cbxVariable.Name = "cbxVariable";
            this.cbxVariable.Sorted = true;
            // 
            // lblVariable
            // 
            resources.ApplyResources(this.lblVariable, "lblVariable");
            this.lblVariable.Name = "lblVariable";
            // 
            // txtStrings
            // 
            resources.ApplyResources(this.txtStrings, "txtStrings");
            this.txtStrings.Name = "txtStrings";
            this.txtStrings.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TxtStrings_MouseClick);
            this.txtStrings.TextChanged += new System.EventHandler(this.TxtStrings_TextChanged);
            this.txtStrings.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtStrings_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblPreviewProc
            // 
            resources.ApplyResources(this.lblPreviewProc, "lblPreviewProc");
            this.lblPreviewProc.Name = "lblPreviewProc";
            // 
            // txtNewVariable
            // 
            resources.ApplyResources(this.txtNewVariable, "txtNewVariable");
            this.txtNewVariable.Name = "txtNewVariable";
            this.txtNewVariable.TextChanged += new System.EventHandler(this.TxtNewVariable_TextChanged);
            // 
            // chkNewVariable
            // 
            resources.ApplyResources(this.chkNewVariable, "chkNewVariable");
            this.chkNewVariable.Name = "chkNewVariable";
            this.chkNewVariable.UseVisualStyleBackColor = true;
            this.chkNewVariable.CheckedChanged += new System.EventHandler(this.ChkNewVariable_CheckedChanged);
            // 
            // txtPreview
            // 
            resources.ApplyResources(this.txtPreview, "txtPreview");
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            // 
            // chkLocation
            // 
            resources.ApplyResources(this.chkLocation, "chkLocation");
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.UseVisualStyleBackColor = true;
            this.chkLocation.CheckedChanged += new System.EventHandler(this.ChkLocation_CheckedChanged);
            // 
            // lblPreview
            // 
            resources.ApplyResources(this.lblPreview, "lblPreview");
            this.lblPreview.Name = "lblPreview";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = global::ValneTec.Properties.Resources.refresh;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // txtPreviewProc
            // 
            resources.ApplyResources(this.txtPreviewProc, "txtPreviewProc");
            this.txtPreviewProc.Name = "txtPreviewProc";
            this.txtPreviewProc.ReadOnly = true;
            // 
            // txtOrgProc
            // 
            resources.ApplyResources(this.txtOrgProc, "txtOrgProc");
            this.txtOrgProc.Name = "txtOrgProc";
            this.txtOrgProc.ReadOnly = true;
            this.txtOrgProc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TxtOrgProc_MouseClick);
            // 
            // btnEditFormat
            // 
            resources.ApplyResources(this.btnEditFormat, "btnEditFormat");
            this.btnEditFormat.Name = "btnEditFormat";
            this.btnEditFormat.UseVisualStyleBackColor = true;
            this.btnEditFormat.Click += new System.EventHandler(this.BtnEditFormat_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEditFormat);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.chkLocation);
            this.Controls.Add(this.txtPreview);
            this.Controls.Add(this.chkNewVariable);
            this.Controls.Add(this.txtNewVariable);
            this.Controls.Add(this.lblPreviewProc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtStrings);
            this.Controls.Add(this.cbxVariable);
            this.Controls.Add(this.lblVariable);
            this.Controls.Add(this.cbxProcedure);
            this.Controls.Add(this.lblProcedure);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddCode);
            this.Controls.Add(this.btnInsertVariable);
            this.Controls.Add(this.txtPreviewProc);
            this.Controls.Add(this.txtOrgProc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStringBuilder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStringBuilder_FormClosing);
            this.Move += new System.EventHandler(this.FrmStringBuilder_Move);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserCtrl.CodeTextBox txtOrgProc;
        private UserCtrl.CodeTextBox txtPreviewProc;
        private System.Windows.Forms.Button btnInsertVariable;
        private System.Windows.Forms.Button btnAddCode;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblProcedure;
        private System.Windows.Forms.ComboBox cbxProcedure;
        private System.Windows.Forms.ComboBox cbxVariable;
        private System.Windows.Forms.Label lblVariable;
        private System.Windows.Forms.TextBox txtStrings;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPreviewProc;
        private System.Windows.Forms.TextBox txtNewVariable;
        private System.Windows.Forms.CheckBox chkNewVariable;
        private System.Windows.Forms.TextBox txtPreview;
        private System.Windows.Forms.CheckBox chkLocation;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnEditFormat;
    }
}
