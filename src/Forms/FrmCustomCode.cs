/*
 * Collects a name and code text for a new entry, then reports back through Connect rather than
 * through a dialog result. Init must run before each use, to reset the results and to set the
 * folder node that OK checks names against. ShowModeless must run before OK so that connect is
 * set. Closing only hides the form, so one instance is reused until ForceClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    /// <summary>
    /// Modeless dialog that names a new custom code under a folder of the custom code library.
    /// On OK it sets Save and calls back Connect.DlgCustomCodeDone, which reads CurElement,
    /// CodeMenu and Code.
    /// </summary>
    public class FrmCustomCode : Form
    {
        private Label lblMenu;
        private TextBox txtMenu;
        private Label lblCode;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        private Connect connect = null;
        private bool bForceClose = false;

        public bool Save { get; private set; }
        public XmlNode CurElement { get; private set; }
        public string CodeMenu { get; private set; }
        public string Code { get; private set; }

        public FrmCustomCode()
        {
            InitializeComponent();
        }

        public void Init(XmlNode node, string strCode)
        {
            Save = false;
            CurElement = node;
            CodeMenu = "";
            Code = "";
            txtMenu.Text = "";
            txtCode.Text = strCode;
        }

        public void ShowModeless(Connect cnt)
        {
            this.connect = cnt;
            this.connect.RestoreFormLocation(this);
            IWin32Window win = cnt.GetMainWindowHandle();
            this.Show(win);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string strMenu = txtMenu.Text.Trim();
            if (strMenu == "")
            {
                MessageBox.Show(Properties.Resources.Name_is_empty, Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }
            if (txtCode.Text.Trim() == "")
            {
                MessageBox.Show(Properties.Resources.Code_is_empty, Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }
            // Names are unique among the codes of one folder.
            if (XmlUtils.IsExist(CurElement, strMenu, true))
            {
                MessageBox.Show(Properties.Resources.Already_Exists, Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }

            Save = true;
            CodeMenu = strMenu;
            // The code is stored untrimmed; only the emptiness test uses trimmed text, while the
            // name is kept trimmed.
            Code = txtCode.Text;
            // Close comes before the callback, and FormClosing turns it into a hide, so
            // DlgCustomCodeDone runs with the form hidden and with Save, CodeMenu and Code already
            // set.
            this.Close();
            connect.DlgCustomCodeDone();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Connect is not called on cancel; the dialog is only hidden, with Save false.
            Save = false;
            this.Close();
        }

        public void ForceClose()
        {
            bForceClose = true;
            this.Close();
        }

        private void FrmCustomCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // connect is null if the form was never shown through ShowModeless, hence the null
            // check. The location is saved even when the close is then cancelled.
            this.connect?.SaveFormLocation(this);
            if (!bForceClose)
            {
                e.Cancel = true;
                this.Visible = false;
            }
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
            this.lblMenu = new Label();
            this.txtMenu = new TextBox();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.AutoSize = true;
            this.lblMenu.Location = new Point(12, 15);
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Text = "Name:";
            // 
            // txtMenu
            // 
            this.txtMenu.Location = new Point(80, 12);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new Size(392, 20);
            this.txtMenu.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(12, 44);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code:";
            // 
            // txtCode
            // 
            this.txtCode.AcceptsReturn = true;
            this.txtCode.AcceptsTab = true;
            this.txtCode.Font = new Font("Courier New", 9F);
            this.txtCode.Location = new Point(12, 62);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ScrollBars = ScrollBars.Both;
            this.txtCode.Size = new Size(460, 250);
            this.txtCode.TabIndex = 1;
            this.txtCode.WordWrap = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(316, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(397, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // FrmCustomCode
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 361);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtMenu);
            this.Controls.Add(this.lblMenu);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCustomCode";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Properties.Resources._Add_Code;
            this.FormClosing += new FormClosingEventHandler(this.FrmCustomCode_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
