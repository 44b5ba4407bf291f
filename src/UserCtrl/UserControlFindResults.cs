/*
 * Lists the matches of a code search in a checkable list and lets the user jump to each match,
 * rescan, or overwrite the checked matches with new text. SetConnect and SetOptions must run
 * before ShowFindResults, because the label reads the stored options and selection, rescan and
 * replace all call into the stored connect object. Each list item keeps its CodePosInfo in Tag,
 * and selection and replacement read their positions from it. A replace is allowed once per result
 * set: ShowFindResults turns it on, and BtnReplace_Click turns it off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ValneTec.UserCtrl
{
    [ComVisible(true)]
    [Guid("226667DC-02EB-4066-A6E0-1D33F5228F92")]
    [ProgId("ValneTec.UserCtrl.UserControlFindResults")]
    public partial class UserControlFindResults : UserControl
    {
        private Connect connect = null;
        private string strFindWhat;
        private bool bMatchCase;
        private bool bWholeWord;
        private bool bProcedure;
        private bool bModule;
        private bool bProject;
        private bool bEntireProjects;

        /// <summary>
        /// Gates the Replace button. It is set by ShowFindResults and cleared after a replace,
        /// because the stored columns no longer match the edited lines.
        /// </summary>
        bool bIsPossbleToReplace = false;
        /// <summary>
        /// Passed to connect.SetSelection as its last argument. It is true only for the first
        /// selection after a refresh or after the mouse leaves the list.
        /// </summary>
        bool bIsFirst = false;

        public UserControlFindResults()
        {
            InitializeComponent();
        }

        public void SetConnect(Connect connect)
        {
            this.connect = connect;
        }

        public void ShowFindResults(List<ValneTec.Utils.CodePosInfo> lstCodePosInfo = null)
        {
            lvResults.Items.Clear();
            if (lstCodePosInfo != null)
            {
                foreach (ValneTec.Utils.CodePosInfo it in lstCodePosInfo)
                {
                    ListViewItem item = lvResults.Items.Add(it.Code);
                    item.Tag = it;
                    item.SubItems.Add(it.ModuleName);
                    item.SubItems.Add(it.Line.ToString());
                    item.SubItems.Add(it.Col.ToString());
                    item.SubItems.Add(it.ProjectName);
                }
            }

            // The scope flags are tested in a fixed order, so the first true one wins. If none is
            // set, the label shows an empty target.
            String strTarget = "";

            if(bProcedure)
            {
                strTarget = "Current Procedure";
            }
            else if(bModule)
            {
                strTarget = "Current Module";
            }
            else if (bProject)
            {
                strTarget = "Current Project";
            }
            else if (bEntireProjects)
            {
                strTarget = "EntireProject";
            }

            lblResultInfo.Text = string.Format("FindWhat: '{0}', Find Results {1}, {2}", strFindWhat, lvResults.Items.Count, strTarget);
            bIsPossbleToReplace = true;
            bIsFirst = true;
            // Runs the selection handler directly. It does nothing unless an item is still
            // selected.
            LvResults_SelectedIndexChanged(null, null);
        }

        public void SetOptions(String strFindWhat, bool bMatchCase, bool bWholeWord, bool bProcedure, bool bModule, bool bProject, bool bEntireProjects)
        {
            this.strFindWhat = strFindWhat;
            this.bMatchCase = bMatchCase;
            this.bWholeWord = bWholeWord;
            this.bProcedure = bProcedure;
            this.bModule = bModule;
            this.bProject = bProject;
            this.bEntireProjects = bEntireProjects;
        }

        private void LvResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lvResults.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvResults.SelectedItems[0];

            ValneTec.Utils.CodePosInfo info = (ValneTec.Utils.CodePosInfo)item.Tag;

            PelneLia.Interop.VBAExtensibility.CodePane pane = info.Pane;

            // The end column is Col + Length on the same line. For example, Col 5 and Length 3
            // select columns 5 to 8.
            connect.SetSelection(pane, info.Line, info.Col, info.Line, info.Col + info.Length, bIsFirst);
            bIsFirst = false;
        }

        private void BtnCheck_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvResults.Items)
            {
                item.Checked = true;
            }
        }

        private void BtnUncheck_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvResults.Items)
            {
                item.Checked = false;
            }
        }

        private void BtnReplace_Click(object sender, EventArgs e)
        {
            int nItemCount = lvResults.Items.Count;
            String strReplace = txtReplace.Text;

            // The walk goes from the last item back. If a line's matches are listed in ascending
            // column order, later columns are spliced first, so the stored Col of earlier matches
            // on that line stays valid.
            for (int i = nItemCount - 1; i >= 0; i--)
            {
                ListViewItem item = lvResults.Items[i];

                if(item.Checked)
                {
                    ValneTec.Utils.CodePosInfo info = (ValneTec.Utils.CodePosInfo)item.Tag;

                    String strCode = info.Pane.CodeModule[info.Line, 1];

                    String strTarget = strCode.Substring(info.Col - 1, info.Length);

                    // Col is 1-based. For "Dim abc As Long" with Col 5, Length 3 and replacement
                    // "xy", the result is "Dim " + "xy" + " As Long", which gives "Dim xy As
                    // Long".
                    String strReplaced = strCode.Substring(0, info.Col - 1) + strReplace + strCode.Substring(info.Col + info.Length - 1);

                    info.Pane.CodeModule.ReplaceLine(info.Line, strReplaced);
                }
            }

            // The button stays disabled until ShowFindResults loads fresh positions.
            btnReplace.Enabled = false;
            bIsPossbleToReplace = false;
        }

        private void BtnRescan_Click(object sender, EventArgs e)
        {
            // Repeats the search with the options saved by SetOptions. This fills the list again
            // only if the connect object calls ShowFindResults.
            connect.FindAll(strFindWhat, bMatchCase, bWholeWord, bProcedure, bModule, bProject, bEntireProjects);
        }

        private void LvResults_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            bool bExistChecked = false;
            foreach (ListViewItem item in lvResults.Items)
            {
                if (item.Checked)
                {
                    bExistChecked = true;
                    break;
                }
            }

            // Both a checked item and an unused result set are required. Checking boxes after a
            // replace leaves the button disabled.
            if (bExistChecked && bIsPossbleToReplace)
            {
                btnReplace.Enabled = true;
            }
            else
            {
                btnReplace.Enabled = false;
            }
        }

        private void LvResults_MouseLeave(object sender, EventArgs e)
        {
            bIsFirst = true;
        }
    }
}
