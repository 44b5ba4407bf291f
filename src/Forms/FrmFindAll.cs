/*
 * A find-all dialog that is kept alive between uses: a user close only hides it, and ForceClose is
 * the one path that really closes it. ShowDlg keeps the first Connect it is given, reloads the
 * localized resources, restores the saved position, shows the form owned by the main window, and
 * resets the scope to module with the given text preselected. Find All adds the text to the
 * combo's history, then passes it, the case and whole-word flags and all four scope states to
 * Connect.FindAll.
 */
using System;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public partial class FrmFindAll : Form
    {
        /// <summary>
        /// Stays null until the first ShowDlg call.
        /// </summary>
        private Connect connect = null;
        public FrmFindAll()
        {
            InitializeComponent();
            
            optProcedure.Checked = false;
            optProject.Checked = false;
            optEntireProjects.Checked = false;
            optModule.Checked = true;
        }
        /// <summary>
        /// While false, FrmFindAll_FormClosing turns every close, including Cancel, into a hide.
        /// </summary>
        public bool bForceClose = false;
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }
        private void FrmFindAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFindAll));
            resources.ApplyResources(this.lblWhat, "lblWhat");
            resources.ApplyResources(this.optProcedure, "optProcedure");
            resources.ApplyResources(this.optModule, "optModule");
            resources.ApplyResources(this.optProject, "optProject");
            resources.ApplyResources(this.chkWholeWordOnly, "chkWholeWordOnly");
            resources.ApplyResources(this.chkMatchCase, "chkMatchCase");
            resources.ApplyResources(this.btnFindAll, "btnFindAll");
            resources.ApplyResources(this.btnCancel, "btnCancel");
            resources.ApplyResources(this.cbxWhat, "cbxWhat");
            resources.ApplyResources(this.optEntireProjects, "optEntireProjects");
            resources.ApplyResources(this, "$this");
        }
        public void ShowDlg(Connect connect, string strFind = "")
        {
            if (this.connect==null) this.connect = connect;
            // ComponentResourceManager reads the current UI culture, so a culture change shows up
            // on the next ShowDlg.
            this.ReApplyResources();
            // Location and owner come from the argument, while FindAll later uses the stored
            // field.
            connect.RestoreFormLocation(this);
            System.Windows.Forms.IWin32Window mainWindow = connect.GetMainWindowHandle();
            this.Show(mainWindow);
            // Scope is reset to module on each show, discarding the last choice.
            optProcedure.Checked = false;
            optProject.Checked = false;
            optEntireProjects.Checked = false;
            optModule.Checked = true;
            cbxWhat.Text = strFind;
            // Selecting all of the text lets typing replace it at once.
            cbxWhat.Select(0, strFind.Length);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnFindAll_Click(object sender, EventArgs e)
        {
            string find = cbxWhat.Text;
            bool matchCase = chkMatchCase.Checked;
            bool wholeWordOnly = chkWholeWordOnly.Checked;
            bool optProc = optProcedure.Checked;
            bool optModu = optModule.Checked;
            bool optProj= optProject.Checked;
            bool optEntireProj = optEntireProjects.Checked;

            // Case-sensitive exact match; new text goes to the top of the history, and repeated
            // text keeps its place.
            bool absent = true;
            foreach (string s in cbxWhat.Items)
            {
                if (s == find)
                {
                    absent = false;
                    break;
                }
            }
            if (absent) cbxWhat.Items.Insert(0, find);

            connect.FindAll(find, matchCase, wholeWordOnly, optProc, optModu, optProj, optEntireProj);
        }

        private void FrmFindAll_Move(object sender, EventArgs e)
        {
            // Move can fire before ShowDlg has set connect, hence the null check.
            connect?.SaveFormLocation(this);
        }
    }
}
