/*
 * Dialog that checks a typed password against a fixed string literal. OK sets DialogResult to OK
 * on a match and to No otherwise, then closes the form, so a caller that shows it reads the
 * outcome from DialogResult.
 */
using System;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public class FrmPasswordBox : Form
    {
        private Label label1;
        private TextBox txtPassword;
        private Button btnOK;
        private System.ComponentModel.IContainer components = null;

        public FrmPasswordBox()
        {
            this.InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The == comparison is exact and case-sensitive, so any difference in case, spacing or
            // an empty box yields No.
            if (this.txtPassword.Text == "PASSWORD_PLACEHOLDER")
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.No;

            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmPasswordBox));
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // FrmPasswordBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPasswordBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
