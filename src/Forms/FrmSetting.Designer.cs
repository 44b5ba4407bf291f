namespace ValneTec.Forms
{
    partial class FrmSetting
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabMenus = new System.Windows.Forms.TabPage();
            this.tabCustomCode = new System.Windows.Forms.TabPage();
            this.tabIndent = new System.Windows.Forms.TabPage();
            this.tabPlaceholders = new System.Windows.Forms.TabPage();
            this.clbMenus = new System.Windows.Forms.CheckedListBox();
            this.chkHideClipboardHistory = new System.Windows.Forms.CheckBox();
            this.lblCustomCodeFolder = new System.Windows.Forms.Label();
            this.txtCustomCodeFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkIndentEntireProcedureBody = new System.Windows.Forms.CheckBox();
            this.chkIndentFirstCommentBlock = new System.Windows.Forms.CheckBox();
            this.chkIndentFirstDeclarationBlock = new System.Windows.Forms.CheckBox();
            this.chkIgnoreEmptyLinesWhenLocatingFirst = new System.Windows.Forms.CheckBox();
            this.chkIndentCase = new System.Windows.Forms.CheckBox();
            this.chkAlignContinuations = new System.Windows.Forms.CheckBox();
            this.chkIgnoreOperators = new System.Windows.Forms.CheckBox();
            this.chkAlignDims = new System.Windows.Forms.CheckBox();
            this.nudAlignDimsLength = new System.Windows.Forms.NumericUpDown();
            this.chkAlignCommentsWithCode = new System.Windows.Forms.CheckBox();
            this.lblEndOfLineCommentStyle = new System.Windows.Forms.Label();
            this.cbxEndOfLineCommentStyle = new System.Windows.Forms.ComboBox();
            this.nudAlignInColumnLength = new System.Windows.Forms.NumericUpDown();
            this.chkEnableRPLC = new System.Windows.Forms.CheckBox();
            this.lblRPLC_WB = new System.Windows.Forms.Label();
            this.txtRPLC_WB = new System.Windows.Forms.TextBox();
            this.lblRPLC_WS = new System.Windows.Forms.Label();
            this.txtRPLC_WS = new System.Windows.Forms.TextBox();
            this.lblRPLC_RNG = new System.Windows.Forms.Label();
            this.txtRPLC_RNG = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCtrl.SuspendLayout();
            this.tabMenus.SuspendLayout();
            this.tabCustomCode.SuspendLayout();
            this.tabIndent.SuspendLayout();
            this.tabPlaceholders.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabMenus);
            this.tabCtrl.Controls.Add(this.tabCustomCode);
            this.tabCtrl.Controls.Add(this.tabIndent);
            this.tabCtrl.Controls.Add(this.tabPlaceholders);
            this.tabCtrl.Location = new System.Drawing.Point(8, 8);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(404, 326);
            this.tabCtrl.TabIndex = 0;
            // 
            // tabMenus
            // 
            this.tabMenus.Controls.Add(this.clbMenus);
            this.tabMenus.Controls.Add(this.chkHideClipboardHistory);
            this.tabMenus.Name = "tabMenus";
            this.tabMenus.Padding = new System.Windows.Forms.Padding(3);
            this.tabMenus.Text = "Menus";
            this.tabMenus.UseVisualStyleBackColor = true;
            // 
            // tabCustomCode
            // 
            this.tabCustomCode.Controls.Add(this.lblCustomCodeFolder);
            this.tabCustomCode.Controls.Add(this.txtCustomCodeFolder);
            this.tabCustomCode.Controls.Add(this.btnBrowse);
            this.tabCustomCode.Name = "tabCustomCode";
            this.tabCustomCode.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustomCode.Text = "Custom Code";
            this.tabCustomCode.UseVisualStyleBackColor = true;
            // 
            // tabIndent
            // 
            this.tabIndent.Controls.Add(this.chkIndentEntireProcedureBody);
            this.tabIndent.Controls.Add(this.chkIndentFirstCommentBlock);
            this.tabIndent.Controls.Add(this.chkIndentFirstDeclarationBlock);
            this.tabIndent.Controls.Add(this.chkIgnoreEmptyLinesWhenLocatingFirst);
            this.tabIndent.Controls.Add(this.chkIndentCase);
            this.tabIndent.Controls.Add(this.chkAlignContinuations);
            this.tabIndent.Controls.Add(this.chkIgnoreOperators);
            this.tabIndent.Controls.Add(this.chkAlignDims);
            this.tabIndent.Controls.Add(this.nudAlignDimsLength);
            this.tabIndent.Controls.Add(this.chkAlignCommentsWithCode);
            this.tabIndent.Controls.Add(this.lblEndOfLineCommentStyle);
            this.tabIndent.Controls.Add(this.cbxEndOfLineCommentStyle);
            this.tabIndent.Controls.Add(this.nudAlignInColumnLength);
            this.tabIndent.Name = "tabIndent";
            this.tabIndent.Padding = new System.Windows.Forms.Padding(3);
            this.tabIndent.Text = "Indent";
            this.tabIndent.UseVisualStyleBackColor = true;
            // 
            // tabPlaceholders
            // 
            this.tabPlaceholders.Controls.Add(this.chkEnableRPLC);
            this.tabPlaceholders.Controls.Add(this.lblRPLC_WB);
            this.tabPlaceholders.Controls.Add(this.txtRPLC_WB);
            this.tabPlaceholders.Controls.Add(this.lblRPLC_WS);
            this.tabPlaceholders.Controls.Add(this.txtRPLC_WS);
            this.tabPlaceholders.Controls.Add(this.lblRPLC_RNG);
            this.tabPlaceholders.Controls.Add(this.txtRPLC_RNG);
            this.tabPlaceholders.Name = "tabPlaceholders";
            this.tabPlaceholders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlaceholders.Text = "Placeholders";
            this.tabPlaceholders.UseVisualStyleBackColor = true;
            // 
            // clbMenus
            // 
            this.clbMenus.CheckOnClick = true;
            this.clbMenus.FormattingEnabled = true;
            this.clbMenus.Location = new System.Drawing.Point(8, 8);
            this.clbMenus.Size = new System.Drawing.Size(376, 244);
            this.clbMenus.TabIndex = 0;
            this.clbMenus.Name = "clbMenus";
            // 
            // chkHideClipboardHistory
            // 
            this.chkHideClipboardHistory.AutoSize = true;
            this.chkHideClipboardHistory.Location = new System.Drawing.Point(8, 262);
            this.chkHideClipboardHistory.TabIndex = 1;
            this.chkHideClipboardHistory.Text = "Hide the clipboard history toolbar";
            this.chkHideClipboardHistory.Name = "chkHideClipboardHistory";
            // 
            // lblCustomCodeFolder
            // 
            this.lblCustomCodeFolder.AutoSize = true;
            this.lblCustomCodeFolder.Location = new System.Drawing.Point(8, 12);
            this.lblCustomCodeFolder.Text = "Custom code folder:";
            this.lblCustomCodeFolder.Name = "lblCustomCodeFolder";
            // 
            // txtCustomCodeFolder
            // 
            this.txtCustomCodeFolder.Location = new System.Drawing.Point(8, 32);
            this.txtCustomCodeFolder.ReadOnly = true;
            this.txtCustomCodeFolder.Size = new System.Drawing.Size(290, 20);
            this.txtCustomCodeFolder.TabIndex = 0;
            this.txtCustomCodeFolder.Name = "txtCustomCodeFolder";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(304, 30);
            this.btnBrowse.Size = new System.Drawing.Size(80, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // chkIndentEntireProcedureBody
            // 
            this.chkIndentEntireProcedureBody.AutoSize = true;
            this.chkIndentEntireProcedureBody.Location = new System.Drawing.Point(8, 8);
            this.chkIndentEntireProcedureBody.TabIndex = 0;
            this.chkIndentEntireProcedureBody.Text = "Indent entire procedure body";
            this.chkIndentEntireProcedureBody.Name = "chkIndentEntireProcedureBody";
            this.chkIndentEntireProcedureBody.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkIndentFirstCommentBlock
            // 
            this.chkIndentFirstCommentBlock.AutoSize = true;
            this.chkIndentFirstCommentBlock.Location = new System.Drawing.Point(24, 32);
            this.chkIndentFirstCommentBlock.TabIndex = 1;
            this.chkIndentFirstCommentBlock.Text = "Indent first comment block";
            this.chkIndentFirstCommentBlock.Name = "chkIndentFirstCommentBlock";
            // 
            // chkIndentFirstDeclarationBlock
            // 
            this.chkIndentFirstDeclarationBlock.AutoSize = true;
            this.chkIndentFirstDeclarationBlock.Location = new System.Drawing.Point(24, 56);
            this.chkIndentFirstDeclarationBlock.TabIndex = 2;
            this.chkIndentFirstDeclarationBlock.Text = "Indent first declaration block";
            this.chkIndentFirstDeclarationBlock.Name = "chkIndentFirstDeclarationBlock";
            // 
            // chkIgnoreEmptyLinesWhenLocatingFirst
            // 
            this.chkIgnoreEmptyLinesWhenLocatingFirst.AutoSize = true;
            this.chkIgnoreEmptyLinesWhenLocatingFirst.Location = new System.Drawing.Point(24, 80);
            this.chkIgnoreEmptyLinesWhenLocatingFirst.TabIndex = 3;
            this.chkIgnoreEmptyLinesWhenLocatingFirst.Text = "Ignore empty lines when locating the first block";
            this.chkIgnoreEmptyLinesWhenLocatingFirst.Name = "chkIgnoreEmptyLinesWhenLocatingFirst";
            // 
            // chkIndentCase
            // 
            this.chkIndentCase.AutoSize = true;
            this.chkIndentCase.Location = new System.Drawing.Point(8, 104);
            this.chkIndentCase.TabIndex = 4;
            this.chkIndentCase.Text = "Indent Case";
            this.chkIndentCase.Name = "chkIndentCase";
            // 
            // chkAlignContinuations
            // 
            this.chkAlignContinuations.AutoSize = true;
            this.chkAlignContinuations.Location = new System.Drawing.Point(8, 128);
            this.chkAlignContinuations.TabIndex = 5;
            this.chkAlignContinuations.Text = "Align continued lines";
            this.chkAlignContinuations.Name = "chkAlignContinuations";
            // 
            // chkIgnoreOperators
            // 
            this.chkIgnoreOperators.AutoSize = true;
            this.chkIgnoreOperators.Location = new System.Drawing.Point(8, 152);
            this.chkIgnoreOperators.TabIndex = 6;
            this.chkIgnoreOperators.Text = "Ignore operators when aligning continued lines";
            this.chkIgnoreOperators.Name = "chkIgnoreOperators";
            // 
            // chkAlignDims
            // 
            this.chkAlignDims.AutoSize = true;
            this.chkAlignDims.Location = new System.Drawing.Point(8, 176);
            this.chkAlignDims.TabIndex = 7;
            this.chkAlignDims.Text = "Align Dims in column";
            this.chkAlignDims.Name = "chkAlignDims";
            this.chkAlignDims.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // nudAlignDimsLength
            // 
            this.nudAlignDimsLength.Location = new System.Drawing.Point(200, 174);
            this.nudAlignDimsLength.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudAlignDimsLength.Size = new System.Drawing.Size(60, 20);
            this.nudAlignDimsLength.TabIndex = 8;
            this.nudAlignDimsLength.Name = "nudAlignDimsLength";
            // 
            // chkAlignCommentsWithCode
            // 
            this.chkAlignCommentsWithCode.AutoSize = true;
            this.chkAlignCommentsWithCode.Location = new System.Drawing.Point(8, 200);
            this.chkAlignCommentsWithCode.TabIndex = 9;
            this.chkAlignCommentsWithCode.Text = "Align comments with code";
            this.chkAlignCommentsWithCode.Name = "chkAlignCommentsWithCode";
            // 
            // lblEndOfLineCommentStyle
            // 
            this.lblEndOfLineCommentStyle.AutoSize = true;
            this.lblEndOfLineCommentStyle.Location = new System.Drawing.Point(8, 229);
            this.lblEndOfLineCommentStyle.Text = "End-of-line comments:";
            this.lblEndOfLineCommentStyle.Name = "lblEndOfLineCommentStyle";
            // 
            // cbxEndOfLineCommentStyle
            // 
            this.cbxEndOfLineCommentStyle.Items.AddRange(new object[] {
            "One space",
            "Six spaces",
            "Eight spaces",
            "Align in column"});
            this.cbxEndOfLineCommentStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEndOfLineCommentStyle.Location = new System.Drawing.Point(140, 226);
            this.cbxEndOfLineCommentStyle.Size = new System.Drawing.Size(150, 21);
            this.cbxEndOfLineCommentStyle.TabIndex = 10;
            this.cbxEndOfLineCommentStyle.Name = "cbxEndOfLineCommentStyle";
            this.cbxEndOfLineCommentStyle.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            // 
            // nudAlignInColumnLength
            // 
            this.nudAlignInColumnLength.Location = new System.Drawing.Point(300, 226);
            this.nudAlignInColumnLength.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudAlignInColumnLength.Size = new System.Drawing.Size(60, 20);
            this.nudAlignInColumnLength.TabIndex = 11;
            this.nudAlignInColumnLength.Name = "nudAlignInColumnLength";
            // 
            // chkEnableRPLC
            // 
            this.chkEnableRPLC.AutoSize = true;
            this.chkEnableRPLC.Location = new System.Drawing.Point(8, 8);
            this.chkEnableRPLC.TabIndex = 0;
            this.chkEnableRPLC.Text = "Replace the code library's placeholders by variables";
            this.chkEnableRPLC.Name = "chkEnableRPLC";
            this.chkEnableRPLC.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // lblRPLC_WB
            // 
            this.lblRPLC_WB.AutoSize = true;
            this.lblRPLC_WB.Location = new System.Drawing.Point(24, 43);
            this.lblRPLC_WB.Text = "Workbook variable:";
            this.lblRPLC_WB.Name = "lblRPLC_WB";
            // 
            // txtRPLC_WB
            // 
            this.txtRPLC_WB.Location = new System.Drawing.Point(140, 40);
            this.txtRPLC_WB.Size = new System.Drawing.Size(150, 20);
            this.txtRPLC_WB.TabIndex = 1;
            this.txtRPLC_WB.Name = "txtRPLC_WB";
            // 
            // lblRPLC_WS
            // 
            this.lblRPLC_WS.AutoSize = true;
            this.lblRPLC_WS.Location = new System.Drawing.Point(24, 71);
            this.lblRPLC_WS.Text = "Worksheet variable:";
            this.lblRPLC_WS.Name = "lblRPLC_WS";
            // 
            // txtRPLC_WS
            // 
            this.txtRPLC_WS.Location = new System.Drawing.Point(140, 68);
            this.txtRPLC_WS.Size = new System.Drawing.Size(150, 20);
            this.txtRPLC_WS.TabIndex = 2;
            this.txtRPLC_WS.Name = "txtRPLC_WS";
            // 
            // lblRPLC_RNG
            // 
            this.lblRPLC_RNG.AutoSize = true;
            this.lblRPLC_RNG.Location = new System.Drawing.Point(24, 99);
            this.lblRPLC_RNG.Text = "Range variable:";
            this.lblRPLC_RNG.Name = "lblRPLC_RNG";
            // 
            // txtRPLC_RNG
            // 
            this.txtRPLC_RNG.Location = new System.Drawing.Point(140, 96);
            this.txtRPLC_RNG.Size = new System.Drawing.Size(150, 20);
            this.txtRPLC_RNG.TabIndex = 3;
            this.txtRPLC_RNG.Name = "txtRPLC_RNG";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(256, 342);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 375);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ValneTec.Properties.Resources.Setting;
            this.tabMenus.ResumeLayout(false);
            this.tabMenus.PerformLayout();
            this.tabCustomCode.ResumeLayout(false);
            this.tabCustomCode.PerformLayout();
            this.tabIndent.ResumeLayout(false);
            this.tabIndent.PerformLayout();
            this.tabPlaceholders.ResumeLayout(false);
            this.tabPlaceholders.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabMenus;
        private System.Windows.Forms.TabPage tabCustomCode;
        private System.Windows.Forms.TabPage tabIndent;
        private System.Windows.Forms.TabPage tabPlaceholders;
        private System.Windows.Forms.CheckedListBox clbMenus;
        private System.Windows.Forms.CheckBox chkHideClipboardHistory;
        private System.Windows.Forms.Label lblCustomCodeFolder;
        private System.Windows.Forms.TextBox txtCustomCodeFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox chkIndentEntireProcedureBody;
        private System.Windows.Forms.CheckBox chkIndentFirstCommentBlock;
        private System.Windows.Forms.CheckBox chkIndentFirstDeclarationBlock;
        private System.Windows.Forms.CheckBox chkIgnoreEmptyLinesWhenLocatingFirst;
        private System.Windows.Forms.CheckBox chkIndentCase;
        private System.Windows.Forms.CheckBox chkAlignContinuations;
        private System.Windows.Forms.CheckBox chkIgnoreOperators;
        private System.Windows.Forms.CheckBox chkAlignDims;
        private System.Windows.Forms.NumericUpDown nudAlignDimsLength;
        private System.Windows.Forms.CheckBox chkAlignCommentsWithCode;
        private System.Windows.Forms.Label lblEndOfLineCommentStyle;
        private System.Windows.Forms.ComboBox cbxEndOfLineCommentStyle;
        private System.Windows.Forms.NumericUpDown nudAlignInColumnLength;
        private System.Windows.Forms.CheckBox chkEnableRPLC;
        private System.Windows.Forms.Label lblRPLC_WB;
        private System.Windows.Forms.TextBox txtRPLC_WB;
        private System.Windows.Forms.Label lblRPLC_WS;
        private System.Windows.Forms.TextBox txtRPLC_WS;
        private System.Windows.Forms.Label lblRPLC_RNG;
        private System.Windows.Forms.TextBox txtRPLC_RNG;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
