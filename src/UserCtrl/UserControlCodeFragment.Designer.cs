namespace ValneTec.UserCtrl
{
    partial class UserControlCodeFragment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.cbxTrigger = new System.Windows.Forms.ComboBox();
            this.lblMacroName = new System.Windows.Forms.Label();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.lblButtonText = new System.Windows.Forms.Label();
            this.txtButtonText = new System.Windows.Forms.TextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.chkSaveSheet = new System.Windows.Forms.CheckBox();
            this.chkSaveWorkbook = new System.Windows.Forms.CheckBox();
            this.chkSendEmail = new System.Windows.Forms.CheckBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code fragment:";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCode.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtCode.Location = new System.Drawing.Point(8, 26);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCode.Size = new System.Drawing.Size(264, 130);
            this.txtCode.TabIndex = 0;
            this.txtCode.WordWrap = false;
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Location = new System.Drawing.Point(8, 166);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Text = "Run it on:";
            // 
            // cbxTrigger
            // 
            this.cbxTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTrigger.Location = new System.Drawing.Point(8, 184);
            this.cbxTrigger.Name = "cbxTrigger";
            this.cbxTrigger.Size = new System.Drawing.Size(264, 21);
            this.cbxTrigger.TabIndex = 1;
            this.cbxTrigger.SelectedIndexChanged += new System.EventHandler(this.CbxTrigger_SelectedIndexChanged);
            // 
            // lblMacroName
            // 
            this.lblMacroName.AutoSize = true;
            this.lblMacroName.Location = new System.Drawing.Point(8, 218);
            this.lblMacroName.Name = "lblMacroName";
            this.lblMacroName.Text = "Macro name:";
            // 
            // txtMacroName
            // 
            this.txtMacroName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMacroName.Location = new System.Drawing.Point(100, 215);
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.Size = new System.Drawing.Size(172, 20);
            this.txtMacroName.TabIndex = 2;
            this.txtMacroName.Text = "Macro1";
            // 
            // lblButtonText
            // 
            this.lblButtonText.AutoSize = true;
            this.lblButtonText.Location = new System.Drawing.Point(8, 244);
            this.lblButtonText.Name = "lblButtonText";
            this.lblButtonText.Text = "Button text:";
            // 
            // txtButtonText
            // 
            this.txtButtonText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtButtonText.Location = new System.Drawing.Point(100, 241);
            this.txtButtonText.Name = "txtButtonText";
            this.txtButtonText.Size = new System.Drawing.Size(172, 20);
            this.txtButtonText.TabIndex = 3;
            this.txtButtonText.Text = "Run Macro";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(8, 270);
            this.lblRange.Name = "lblRange";
            this.lblRange.Text = "Range:";
            // 
            // txtRange
            // 
            this.txtRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRange.Location = new System.Drawing.Point(100, 267);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(172, 20);
            this.txtRange.TabIndex = 4;
            // 
            // chkSaveSheet
            // 
            this.chkSaveSheet.AutoSize = true;
            this.chkSaveSheet.Location = new System.Drawing.Point(8, 297);
            this.chkSaveSheet.Name = "chkSaveSheet";
            this.chkSaveSheet.TabIndex = 5;
            this.chkSaveSheet.Text = "Add the SaveSheet macro";
            this.chkSaveSheet.UseVisualStyleBackColor = true;
            // 
            // chkSaveWorkbook
            // 
            this.chkSaveWorkbook.AutoSize = true;
            this.chkSaveWorkbook.Location = new System.Drawing.Point(8, 320);
            this.chkSaveWorkbook.Name = "chkSaveWorkbook";
            this.chkSaveWorkbook.TabIndex = 6;
            this.chkSaveWorkbook.Text = "Add the SaveWorkbookasPDF macro";
            this.chkSaveWorkbook.UseVisualStyleBackColor = true;
            // 
            // chkSendEmail
            // 
            this.chkSendEmail.AutoSize = true;
            this.chkSendEmail.Location = new System.Drawing.Point(8, 343);
            this.chkSendEmail.Name = "chkSendEmail";
            this.chkSendEmail.TabIndex = 7;
            this.chkSendEmail.Text = "Add the Send_Email macro";
            this.chkSendEmail.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(197, 372);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 25);
            this.btnCreate.TabIndex = 8;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.BtnCreate_Click);
            // 
            // UserControlCodeFragment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.cbxTrigger);
            this.Controls.Add(this.lblMacroName);
            this.Controls.Add(this.txtMacroName);
            this.Controls.Add(this.lblButtonText);
            this.Controls.Add(this.txtButtonText);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtRange);
            this.Controls.Add(this.chkSaveSheet);
            this.Controls.Add(this.chkSaveWorkbook);
            this.Controls.Add(this.chkSendEmail);
            this.Controls.Add(this.btnCreate);
            this.Name = "UserControlCodeFragment";
            this.Size = new System.Drawing.Size(280, 405);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.ComboBox cbxTrigger;
        private System.Windows.Forms.Label lblMacroName;
        private System.Windows.Forms.TextBox txtMacroName;
        private System.Windows.Forms.Label lblButtonText;
        private System.Windows.Forms.TextBox txtButtonText;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.CheckBox chkSaveSheet;
        private System.Windows.Forms.CheckBox chkSaveWorkbook;
        private System.Windows.Forms.CheckBox chkSendEmail;
        private System.Windows.Forms.Button btnCreate;
    }
}
