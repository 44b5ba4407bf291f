namespace ValneTec.Forms
{
    partial class FrmCopyPasteBuilder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyPasteBuilder));
            this.label1 = new System.Windows.Forms.Label();
            this.cbxCopyOrCut = new System.Windows.Forms.ComboBox();
            this.cbxWhatWorkbook = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxWhatWorksheet = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxWhichWorksheet = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxWhichWorkbook = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCodeOutput = new System.Windows.Forms.Label();
            this.txtCode = new ValneTec.UserCtrl.CodeTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.txtWhatRange = new System.Windows.Forms.TextBox();
            this.txtWhichRange = new System.Windows.Forms.TextBox();
            this.gbxPasteSpecial = new System.Windows.Forms.GroupBox();
            this.chkTranspose = new System.Windows.Forms.CheckBox();
            this.chkSkipBlanks = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radOperationDivide = new System.Windows.Forms.RadioButton();
            this.radOperationMultiply = new System.Windows.Forms.RadioButton();
            this.radOperationSubtract = new System.Windows.Forms.RadioButton();
            this.radOperationAdd = new System.Windows.Forms.RadioButton();
            this.radOperationNone = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radAllMergingConditionalFormats = new System.Windows.Forms.RadioButton();
            this.radValuesAndNumberFormats = new System.Windows.Forms.RadioButton();
            this.radFormulasAndNumberFormats = new System.Windows.Forms.RadioButton();
            this.radColumnWidths = new System.Windows.Forms.RadioButton();
            this.radAllExceptBorders = new System.Windows.Forms.RadioButton();
            this.radAllUsingSourceTheme = new System.Windows.Forms.RadioButton();
            this.radValidation = new System.Windows.Forms.RadioButton();
            this.radComments = new System.Windows.Forms.RadioButton();
            this.radFormats = new System.Windows.Forms.RadioButton();
            this.radValues = new System.Windows.Forms.RadioButton();
            this.radFormulas = new System.Windows.Forms.RadioButton();
            this.radAll = new System.Windows.Forms.RadioButton();
            this.chkPasteSpecial = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxPasteSpecial.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbxCopyOrCut
            // 
            this.cbxCopyOrCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCopyOrCut.FormattingEnabled = true;
            this.cbxCopyOrCut.Items.AddRange(new object[] {
            resources.GetString("cbxCopyOrCut.Items"),
            resources.GetString("cbxCopyOrCut.Items1")});
            resources.ApplyResources(this.cbxCopyOrCut, "cbxCopyOrCut");
            this.cbxCopyOrCut.Name = "cbxCopyOrCut";
            this.cbxCopyOrCut.SelectedIndexChanged += new System.EventHandler(this.CbxCopyOrCut_SelectedIndexChanged);
            // 
            // cbxWhatWorkbook
            // 
            this.cbxWhatWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWhatWorkbook.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWhatWorkbook, "cbxWhatWorkbook");
            this.cbxWhatWorkbook.Name = "cbxWhatWorkbook";
            this.cbxWhatWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxWhatWorkbook_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbxWhatWorksheet
            // 
            this.cbxWhatWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWhatWorksheet.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWhatWorksheet, "cbxWhatWorksheet");
            this.cbxWhatWorksheet.Name = "cbxWhatWorksheet";
            this.cbxWhatWorksheet.SelectedIndexChanged += new System.EventHandler(this.CbxWhatWorksheet_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbxWhichWorksheet
            // 
            this.cbxWhichWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWhichWorksheet.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWhichWorksheet, "cbxWhichWorksheet");
            this.cbxWhichWorksheet.Name = "cbxWhichWorksheet";
            this.cbxWhichWorksheet.SelectedIndexChanged += new System.EventHandler(this.CbxWhichWorksheet_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbxWhichWorkbook
            // 
            this.cbxWhichWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWhichWorkbook.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWhichWorkbook, "cbxWhichWorkbook");
            this.cbxWhichWorkbook.Name = "cbxWhichWorkbook";
            this.cbxWhichWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxWhichWorkbook_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lblCodeOutput
            // 
            resources.ApplyResources(this.lblCodeOutput, "lblCodeOutput");
            this.lblCodeOutput.Name = "lblCodeOutput";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // txtWhatRange
            // 
            resources.ApplyResources(this.txtWhatRange, "txtWhatRange");
            this.txtWhatRange.Name = "txtWhatRange";
            this.txtWhatRange.TextChanged += new System.EventHandler(this.TxtWhatRange_TextChanged);
            // 
            // txtWhichRange
            // 
            resources.ApplyResources(this.txtWhichRange, "txtWhichRange");
            this.txtWhichRange.Name = "txtWhichRange";
            this.txtWhichRange.TextChanged += new System.EventHandler(this.TxtWhichRange_TextChanged);
            // 
            // gbxPasteSpecial
            // 
            this.gbxPasteSpecial.Controls.Add(this.chkTranspose);
            this.gbxPasteSpecial.Controls.Add(this.chkSkipBlanks);
            this.gbxPasteSpecial.Controls.Add(this.groupBox3);
            this.gbxPasteSpecial.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.gbxPasteSpecial, "gbxPasteSpecial");
            this.gbxPasteSpecial.Name = "gbxPasteSpecial";
            this.gbxPasteSpecial.TabStop = false;
            // 
            // chkTranspose
            // 
            resources.ApplyResources(this.chkTranspose, "chkTranspose");
            this.chkTranspose.Name = "chkTranspose";
            this.chkTranspose.UseVisualStyleBackColor = true;
            this.chkTranspose.CheckedChanged += new System.EventHandler(this.ChkTranspose_CheckedChanged);
            // 
            // chkSkipBlanks
            // 
            resources.ApplyResources(this.chkSkipBlanks, "chkSkipBlanks");
            this.chkSkipBlanks.Name = "chkSkipBlanks";
            this.chkSkipBlanks.UseVisualStyleBackColor = true;
            this.chkSkipBlanks.CheckedChanged += new System.EventHandler(this.ChkSkipBlanks_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radOperationDivide);
            this.groupBox3.Controls.Add(this.radOperationMultiply);
            this.groupBox3.Controls.Add(this.radOperationSubtract);
            this.groupBox3.Controls.Add(this.radOperationAdd);
            this.groupBox3.Controls.Add(this.radOperationNone);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radOperationDivide
            // 
            resources.ApplyResources(this.radOperationDivide, "radOperationDivide");
            this.radOperationDivide.Name = "radOperationDivide";
            this.radOperationDivide.TabStop = true;
            this.radOperationDivide.Tag = "xlPasteSpecialOperationDivide";
            this.radOperationDivide.UseVisualStyleBackColor = true;
            this.radOperationDivide.Click += new System.EventHandler(this.RadOperation_Click);
            // 
            // radOperationMultiply
            // 
            resources.ApplyResources(this.radOperationMultiply, "radOperationMultiply");
            this.radOperationMultiply.Name = "radOperationMultiply";
            this.radOperationMultiply.TabStop = true;
            this.radOperationMultiply.Tag = "xlPasteSpecialOperationMultiply";
            this.radOperationMultiply.UseVisualStyleBackColor = true;
            this.radOperationMultiply.Click += new System.EventHandler(this.RadOperation_Click);
            // 
            // radOperationSubtract
            // 
            resources.ApplyResources(this.radOperationSubtract, "radOperationSubtract");
            this.radOperationSubtract.Name = "radOperationSubtract";
            this.radOperationSubtract.TabStop = true;
            this.radOperationSubtract.Tag = "xlPasteSpecialOperationSubtract";
            this.radOperationSubtract.UseVisualStyleBackColor = true;
            this.radOperationSubtract.Click += new System.EventHandler(this.RadOperation_Click);
            // 
            // radOperationAdd
            // 
            resources.ApplyResources(this.radOperationAdd, "radOperationAdd");
            this.radOperationAdd.Name = "radOperationAdd";
            this.radOperationAdd.TabStop = true;
            this.radOperationAdd.Tag = "xlPasteSpecialOperationAdd";
            this.radOperationAdd.UseVisualStyleBackColor = true;
            this.radOperationAdd.Click += new System.EventHandler(this.RadOperation_Click);
            // 
            // radOperationNone
            // 
            resources.ApplyResources(this.radOperationNone, "radOperationNone");
            this.radOperationNone.Name = "radOperationNone";
            this.radOperationNone.TabStop = true;
            this.radOperationNone.Tag = "xlPasteSpecialOperationNone";
            this.radOperationNone.UseVisualStyleBackColor = true;
            this.radOperationNone.Click += new System.EventHandler(this.RadOperation_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radAllMergingConditionalFormats);
            this.groupBox2.Controls.Add(this.radValuesAndNumberFormats);
            this.groupBox2.Controls.Add(this.radFormulasAndNumberFormats);
            this.groupBox2.Controls.Add(this.radColumnWidths);
            this.groupBox2.Controls.Add(this.radAllExceptBorders);
            this.groupBox2.Controls.Add(this.radAllUsingSourceTheme);
            this.groupBox2.Controls.Add(this.radValidation);
            this.groupBox2.Controls.Add(this.radComments);
            this.groupBox2.Controls.Add(this.radFormats);
            this.groupBox2.Controls.Add(this.radValues);
            this.groupBox2.Controls.Add(this.radFormulas);
            this.groupBox2.Controls.Add(this.radAll);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radAllMergingConditionalFormats
            // 
            resources.ApplyResources(this.radAllMergingConditionalFormats, "radAllMergingConditionalFormats");
            this.radAllMergingConditionalFormats.Name = "radAllMergingConditionalFormats";
            this.radAllMergingConditionalFormats.TabStop = true;
            this.radAllMergingConditionalFormats.Tag = "xlPasteAllMergingConditionalFormats";
            this.radAllMergingConditionalFormats.UseVisualStyleBackColor = true;
            this.radAllMergingConditionalFormats.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radValuesAndNumberFormats
            // 
            resources.ApplyResources(this.radValuesAndNumberFormats, "radValuesAndNumberFormats");
            this.radValuesAndNumberFormats.Name = "radValuesAndNumberFormats";
            this.radValuesAndNumberFormats.TabStop = true;
            this.radValuesAndNumberFormats.Tag = "xlPasteValuesAndNumberFormats";
            this.radValuesAndNumberFormats.UseVisualStyleBackColor = true;
            this.radValuesAndNumberFormats.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radFormulasAndNumberFormats
            // 
            resources.ApplyResources(this.radFormulasAndNumberFormats, "radFormulasAndNumberFormats");
            this.radFormulasAndNumberFormats.Name = "radFormulasAndNumberFormats";
            this.radFormulasAndNumberFormats.TabStop = true;
            this.radFormulasAndNumberFormats.Tag = "xlPasteFormulasAndNumberFormats";
            this.radFormulasAndNumberFormats.UseVisualStyleBackColor = true;
            this.radFormulasAndNumberFormats.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radColumnWidths
            // 
            resources.ApplyResources(this.radColumnWidths, "radColumnWidths");
            this.radColumnWidths.Name = "radColumnWidths";
            this.radColumnWidths.TabStop = true;
            this.radColumnWidths.Tag = "xlPasteColumnWidths";
            this.radColumnWidths.UseVisualStyleBackColor = true;
            this.radColumnWidths.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radAllExceptBorders
            // 
            resources.ApplyResources(this.radAllExceptBorders, "radAllExceptBorders");
            this.radAllExceptBorders.Name = "radAllExceptBorders";
            this.radAllExceptBorders.TabStop = true;
            this.radAllExceptBorders.Tag = "xlPasteAllExceptBorders";
            this.radAllExceptBorders.UseVisualStyleBackColor = true;
            this.radAllExceptBorders.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radAllUsingSourceTheme
            // 
            resources.ApplyResources(this.radAllUsingSourceTheme, "radAllUsingSourceTheme");
            this.radAllUsingSourceTheme.Name = "radAllUsingSourceTheme";
            this.radAllUsingSourceTheme.TabStop = true;
            this.radAllUsingSourceTheme.Tag = "xlPasteAllUsingSourceTheme";
            this.radAllUsingSourceTheme.UseVisualStyleBackColor = true;
            this.radAllUsingSourceTheme.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radValidation
            // 
            resources.ApplyResources(this.radValidation, "radValidation");
            this.radValidation.Name = "radValidation";
            this.radValidation.TabStop = true;
            this.radValidation.Tag = "xlPasteValidation";
            this.radValidation.UseVisualStyleBackColor = true;
            this.radValidation.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radComments
            // 
            resources.ApplyResources(this.radComments, "radComments");
            this.radComments.Name = "radComments";
            this.radComments.TabStop = true;
            this.radComments.Tag = "xlPasteComments";
            this.radComments.UseVisualStyleBackColor = true;
            this.radComments.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radFormats
            // 
            resources.ApplyResources(this.radFormats, "radFormats");
            this.radFormats.Name = "radFormats";
            this.radFormats.TabStop = true;
            this.radFormats.Tag = "xlPasteFormats";
            this.radFormats.UseVisualStyleBackColor = true;
            this.radFormats.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radValues
            // 
            resources.ApplyResources(this.radValues, "radValues");
            this.radValues.Name = "radValues";
            this.radValues.TabStop = true;
            this.radValues.Tag = "xlPasteValues";
            this.radValues.UseVisualStyleBackColor = true;
            this.radValues.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radFormulas
            // 
            resources.ApplyResources(this.radFormulas, "radFormulas");
            this.radFormulas.Name = "radFormulas";
            this.radFormulas.TabStop = true;
            this.radFormulas.Tag = "xlPasteFormulas";
            this.radFormulas.UseVisualStyleBackColor = true;
            this.radFormulas.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // radAll
            // 
            resources.ApplyResources(this.radAll, "radAll");
            this.radAll.Name = "radAll";
            this.radAll.TabStop = true;
            this.radAll.Tag = "xlPasteAll";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.Click += new System.EventHandler(this.RadPaste_Click);
            // 
            // chkPasteSpecial
            // 
            resources.ApplyResources(this.chkPasteSpecial, "chkPasteSpecial");
            this.chkPasteSpecial.Name = "chkPasteSpecial";
            this.chkPasteSpecial.UseVisualStyleBackColor = true;
            this.chkPasteSpecial.CheckedChanged += new System.EventHandler(this.ChkPasteSpecial_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbxMode, "cbxMode");
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.SelectedIndexChanged += new System.EventHandler(this.CbxMode_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Controls.Add(this.btnCopy);
            this.panel3.Controls.Add(this.btnInsert);
            this.panel3.Controls.Add(this.lblCodeOutput);
            this.panel3.Controls.Add(this.txtCode);
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.gbxPasteSpecial);
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbxMode);
            this.panel1.Controls.Add(this.cbxCopyOrCut);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbxWhatWorkbook);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbxWhatWorksheet);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.chkPasteSpecial);
            this.panel1.Controls.Add(this.cbxWhichWorkbook);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtWhichRange);
            this.panel1.Controls.Add(this.cbxWhichWorksheet);
            this.panel1.Controls.Add(this.txtWhatRange);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Name = "panel1";
            // 
            // FrmCopyPasteBuilder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyPasteBuilder";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmCopyPasteBuilder_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCopyPasteBuilder_FormClosing);
            this.Move += new System.EventHandler(this.FrmCopyPasteBuilder_Move);
            this.gbxPasteSpecial.ResumeLayout(false);
            this.gbxPasteSpecial.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxCopyOrCut;
        private System.Windows.Forms.ComboBox cbxWhatWorkbook;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxWhatWorksheet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxWhichWorksheet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxWhichWorkbook;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblCodeOutput;
        private ValneTec.UserCtrl.CodeTextBox txtCode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.TextBox txtWhatRange;
        private System.Windows.Forms.TextBox txtWhichRange;
        private System.Windows.Forms.GroupBox gbxPasteSpecial;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radOperationDivide;
        private System.Windows.Forms.RadioButton radOperationMultiply;
        private System.Windows.Forms.RadioButton radOperationSubtract;
        private System.Windows.Forms.RadioButton radOperationAdd;
        private System.Windows.Forms.RadioButton radOperationNone;
        private System.Windows.Forms.RadioButton radAllMergingConditionalFormats;
        private System.Windows.Forms.RadioButton radValuesAndNumberFormats;
        private System.Windows.Forms.RadioButton radFormulasAndNumberFormats;
        private System.Windows.Forms.RadioButton radColumnWidths;
        private System.Windows.Forms.RadioButton radAllExceptBorders;
        private System.Windows.Forms.RadioButton radAllUsingSourceTheme;
        private System.Windows.Forms.RadioButton radValidation;
        private System.Windows.Forms.RadioButton radComments;
        private System.Windows.Forms.RadioButton radFormats;
        private System.Windows.Forms.RadioButton radValues;
        private System.Windows.Forms.RadioButton radFormulas;
        private System.Windows.Forms.RadioButton radAll;
        private System.Windows.Forms.CheckBox chkPasteSpecial;
        private System.Windows.Forms.CheckBox chkTranspose;
        private System.Windows.Forms.CheckBox chkSkipBlanks;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbxMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
    }
}
