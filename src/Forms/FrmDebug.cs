using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    /// <summary>
    /// Picks the workbook that the Excel debug report is built for (Connect.ButtonDebug_Click).
    /// </summary>
    public partial class FrmDebug : Form
    {
        private string strWorkbookName = "";

        public FrmDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list; the first name is preselected. With no names only Cancel can be chosen.
        /// </summary>
        public void SetWorkbookNames(List<string> lstNames)
        {
            cbxWorkbook.Items.Clear();
            foreach (string name in lstNames)
            {
                cbxWorkbook.Items.Add(name);
            }
            if (cbxWorkbook.Items.Count > 0) cbxWorkbook.SelectedIndex = 0;
            btnOK.Enabled = cbxWorkbook.Items.Count > 0;
        }

        /// <summary>
        /// The chosen workbook's name, or "" when the dialog was cancelled or closed.
        /// </summary>
        public string GetWorkbookName()
        {
            return strWorkbookName;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            strWorkbookName = cbxWorkbook.Text;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            strWorkbookName = "";
            this.Close();
        }

        private void LnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Help_Debug);
        }
    }
}
