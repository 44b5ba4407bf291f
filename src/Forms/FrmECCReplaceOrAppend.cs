/*
 * Each of the three buttons writes one Enum_ECC_Dlg_Result into the static field and then closes
 * the window. The caller reads FrmECCReplaceOrAppend.s_ECCResult after the dialog returns, not a
 * DialogResult. The constructor resets that field, so an answer from an earlier showing is not
 * carried over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public enum Enum_ECC_Dlg_Result
    {
        Replace,
        Append,
        Cancel
    }

    /// <summary>
    /// Asks whether imported custom codes replace the current library or are appended to it. The
    /// choice is left in the static s_ECCResult; closing the window any other way leaves Cancel.
    /// </summary>
    public class FrmECCReplaceOrAppend : Form
    {
        /// <summary>
        /// There is one copy for every instance, and it holds only the most recent answer.
        /// </summary>
        public static Enum_ECC_Dlg_Result s_ECCResult = Enum_ECC_Dlg_Result.Cancel;

        private Label lblQuestion;
        private Button btnReplace;
        private Button btnAppend;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public FrmECCReplaceOrAppend(IWin32Window owner)
        {
            InitializeComponent();
            // The reset happens before the form is shown, so closing the window without a button
            // cannot return an earlier instance's Replace or Append.
            s_ECCResult = Enum_ECC_Dlg_Result.Cancel;
        }

        private void BtnReplace_Click(object sender, EventArgs e)
        {
            s_ECCResult = Enum_ECC_Dlg_Result.Replace;
            this.Close();
        }

        private void BtnAppend_Click(object sender, EventArgs e)
        {
            s_ECCResult = Enum_ECC_Dlg_Result.Append;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            s_ECCResult = Enum_ECC_Dlg_Result.Cancel;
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

        /// <summary>
        /// CancelButton makes Esc press btnCancel, which runs BtnCancel_Click and sets Cancel, just
        /// as a click would.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblQuestion = new Label();
            this.btnReplace = new Button();
            this.btnAppend = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new Point(12, 12);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new Size(276, 34);
            this.lblQuestion.Text = "Replace the current custom codes, or append the imported ones?";
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new Point(12, 54);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new Size(88, 25);
            this.btnReplace.TabIndex = 0;
            this.btnReplace.Text = "Replace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new EventHandler(this.BtnReplace_Click);
            // 
            // btnAppend
            // 
            this.btnAppend.Location = new Point(106, 54);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new Size(88, 25);
            this.btnAppend.TabIndex = 1;
            this.btnAppend.Text = "Append";
            this.btnAppend.UseVisualStyleBackColor = true;
            this.btnAppend.Click += new EventHandler(this.BtnAppend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(200, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(88, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // FrmECCReplaceOrAppend
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 91);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAppend);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.lblQuestion);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmECCReplaceOrAppend";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Custom Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
