namespace ValneTec.UserCtrl
{
    partial class LoopCriteria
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.cbxCriteria = new System.Windows.Forms.ComboBox();
            this.lblComparison = new System.Windows.Forms.Label();
            this.cbxComparison = new System.Windows.Forms.ComboBox();
            this.lblNth = new System.Windows.Forms.Label();
            this.txtNth = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 4;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblMain.Controls.Add(this.lblCriteria, 0, 0);
            this.tblMain.Controls.Add(this.cbxCriteria, 0, 1);
            this.tblMain.Controls.Add(this.lblComparison, 1, 0);
            this.tblMain.Controls.Add(this.cbxComparison, 1, 1);
            this.tblMain.Controls.Add(this.lblNth, 2, 0);
            this.tblMain.Controls.Add(this.txtNth, 2, 1);
            this.tblMain.Controls.Add(this.lblValue, 3, 0);
            this.tblMain.Controls.Add(this.txtValue, 3, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.Size = new System.Drawing.Size(560, 46);
            this.tblMain.TabIndex = 0;
            this.tblMain.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // lblCriteria
            // 
            this.lblCriteria.AutoSize = true;
            this.lblCriteria.Name = "lblCriteria";
            this.lblCriteria.Text = "Criteria 1";
            this.lblCriteria.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // cbxCriteria
            // 
            this.cbxCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCriteria.FormattingEnabled = true;
            this.cbxCriteria.Name = "cbxCriteria";
            this.cbxCriteria.TabIndex = 0;
            this.cbxCriteria.SelectedIndexChanged += new System.EventHandler(this.CbxCriteria_SelectedIndexChanged);
            this.cbxCriteria.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // lblComparison
            // 
            this.lblComparison.AutoSize = true;
            this.lblComparison.Name = "lblComparison";
            this.lblComparison.Text = "Comparison";
            this.lblComparison.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // cbxComparison
            // 
            this.cbxComparison.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxComparison.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxComparison.FormattingEnabled = true;
            this.cbxComparison.Name = "cbxComparison";
            this.cbxComparison.TabIndex = 1;
            this.cbxComparison.SelectedIndexChanged += new System.EventHandler(this.CbxComparison_SelectedIndexChanged);
            this.cbxComparison.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // lblNth
            // 
            this.lblNth.AutoSize = true;
            this.lblNth.Name = "lblNth";
            this.lblNth.Text = "Every nth";
            this.lblNth.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // txtNth
            // 
            this.txtNth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNth.Name = "txtNth";
            this.txtNth.TabIndex = 2;
            this.txtNth.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.txtNth.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Name = "lblValue";
            this.lblValue.Text = "Value";
            this.lblValue.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // txtValue
            // 
            this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValue.Name = "txtValue";
            this.txtValue.TabIndex = 3;
            this.txtValue.TextChanged += new System.EventHandler(this.TxtControl_TextChanged);
            this.txtValue.MouseHover += new System.EventHandler(this.AllCtrl_MouseHover);
            // 
            // LoopCriteria
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.DoubleBuffered = true;
            this.Name = "LoopCriteria";
            this.Size = new System.Drawing.Size(560, 46);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.ComboBox cbxCriteria;
        private System.Windows.Forms.Label lblComparison;
        private System.Windows.Forms.ComboBox cbxComparison;
        private System.Windows.Forms.Label lblNth;
        private System.Windows.Forms.TextBox txtNth;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
    }
}
