/*
 * Collects a new folder name for a caller that shows the form modally and reads FolderMenu after
 * an OK result. Init must run first, since OK checks the name against the parent node it stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    /// <summary>
    /// Modal dialog that names a new folder of the custom code library. It closes with OK only
    /// for a name that no sibling folder has; the name is then in FolderMenu.
    /// </summary>
    public class FrmCustomFolder : Form
    {
        private Label lblMenu;
        private TextBox txtMenu;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        private XmlNode parentNode = null;

        public string FolderMenu { get; private set; }

        public FrmCustomFolder()
        {
            InitializeComponent();
        }

        public void Init(XmlNode node)
        {
            parentNode = node;
            FolderMenu = "";
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped before both checks, so "  Docs " is tested and saved
            // as "Docs".
            string strMenu = txtMenu.Text.Trim();
            if (strMenu == "")
            {
                MessageBox.Show(Properties.Resources.Name_is_empty, Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }
            if (XmlUtils.IsExist(parentNode, strMenu, false))
            {
                MessageBox.Show(string.Format(Properties.Resources.The_folder_name_0_already_exis, strMenu), Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }

            FolderMenu = strMenu;
            // An OK result is what tells the caller to take FolderMenu. Cancel and Escape close
            // through btnCancel's DialogResult, which leaves FolderMenu empty.
            this.DialogResult = DialogResult.OK;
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
            this.lblMenu = new Label();
            this.txtMenu = new TextBox();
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
            this.txtMenu.Size = new Size(232, 20);
            this.txtMenu.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(156, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(237, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmCustomFolder
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 81);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMenu);
            this.Controls.Add(this.lblMenu);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCustomFolder";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Properties.Resources.Add_Folder;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
