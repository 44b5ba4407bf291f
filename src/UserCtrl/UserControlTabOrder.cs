/*
 * Lists the controls of a VBA UserForm in tab order and lets the user change that order.
 * SetUserForm takes a component, and RefreshList rebuilds the list view: ExtractControl walks each
 * container's direct children by TabIndex, recurses into Frames and stores each control in its
 * row's Tag. When the checkbox is on, rows are flagged if a control's TabIndex differs from the
 * index GetAutoTabIndex derives from its position, top to bottom and then left to right. The Up
 * and Down buttons shift the selected control's TabIndex by one, and Automatic reassigns indexes
 * from position. Both end by rebuilding the list, and the checks for wrong indexes read those
 * rebuilt rows.
 */
using Microsoft.Vbe.Interop.Forms;
using PelneLia.Interop.VBAExtensibility;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    [ComVisible(true)]
    [Guid("29D9A1CC-D899-4E96-89FC-1A87BFC1F223")]
    [ProgId("ValneTec.UserCtrl.UserControlTabOrder")]
    public partial class UserControlTabOrder : UserControl
    {
        private Connect connect;
        /// <summary>
        /// The component whose designer is listed. Null means nothing is shown, and the handlers
        /// test for null before they touch the designer.
        /// </summary>
        private VBComponent cmp = null;

        public UserControlTabOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked raises CheckStateChanged when the saved value differs from the current
        /// state. That handler then writes the value back and rebuilds the list.
        /// </summary>
        private void UserControlTabOrder_Load(object sender, EventArgs e)
        {
            // Must init initial value for checkbox.
            chkMarkWrong.Checked = Utils.RegEdit.IsMarkWrong();
        }

        #region Public Interface
        /// <summary>
        /// Keeps the given Connect instance in the field; nothing else happens here.
        /// </summary>
        public void SetConnect(Connect connect)
        {
            this.connect = connect;
        }

        // Call this function when select component is not null
        public void SetUserForm(VBComponent cmp)
        {
            // The list is rebuilt either when a different component is passed or when the row
            // count no longer matches the form's control count.
            bool bRefreshList = false;

            if (this.cmp != cmp)
            {
                bRefreshList = true;
            }
            this.cmp = cmp;

            if (this.cmp != null)
            {
                int nListCount = lvCtrl.Items.Count;
                int nCmpCount = 0;

                // If userform
                if (cmp.Type == vbext_ComponentType.vbext_ct_MSForm)
                {
                    // The designer's Controls collection also yields controls whose Parent is a
                    // Frame, which the UserForm loops elsewhere skip. That makes this count
                    // comparable to the list, which has one row for each nested control as well.
                    // If a control is added or deleted in the designer, the two counts differ and
                    // the list is rebuilt.
                    UserForm frm = (UserForm)cmp.Designer;
                    nCmpCount = frm.Controls.Count;
                }
                bRefreshList |= (nListCount != nCmpCount);
            }

            if (bRefreshList == true)
            {
                RefreshList();
            }
        }

        /// <summary>
        /// Clears the rows first, so when cmp is null or is not a UserForm the list is left empty.
        /// Passing ctrl reselects that control's row after the rebuild.
        /// </summary>
        public void RefreshList(Microsoft.Vbe.Interop.Forms.Control ctrl = null)
        {
            lvCtrl.Items.Clear();

            if (this.cmp == null)
                return;

            // If userform
            if (cmp.Type == vbext_ComponentType.vbext_ct_MSForm)
            {
                // The steps run in order: fill the rows, then set the flag icons, which read each
                // row's Tag, then select the row for ctrl.
                UserForm frm = (UserForm)cmp.Designer;
                ExtractControl(frm);

                CheckWrongTabIndex();
                SelectItemForControl(ctrl);
            }

            if (lvCtrl.Items.Count > 0)
            {
                // A width of -1 makes the ListView size the Control and Caption columns to their
                // longest entry. With no rows they go back to the fixed 80 that the designer set.
                lvCtrl.Columns[0].Width = -1;
                lvCtrl.Columns[1].Width = -1;
            }
            else
            {
                lvCtrl.Columns[0].Width = 80;
                lvCtrl.Columns[1].Width = 80;
            }
        }

        // Call function by form of frame or userform.
        public void ExtractControl(object parent, int nDeep = 0, string sTab = "")
        {
            // Nested Frames are handled by the Frame branch, with nDeep adding three spaces of
            // indent for each level. sTab is the comma-separated chain of the parent Frames'
            // TabIndex values. For example, a control with TabIndex 0 inside a Frame whose
            // TabIndex is 2 shows "2,0" in the TabIndex column.
            Microsoft.Vbe.Interop.Forms.Frame frm;
            Microsoft.Vbe.Interop.Forms.UserForm userfrm;

            if ((frm = parent as Microsoft.Vbe.Interop.Forms.Frame) != null)
            {
                // Rows are added by asking for index 0, 1, and so on up to the number of direct
                // children. The list therefore follows TabIndex order and not collection order,
                // and an index with no matching child is skipped.
                var nCount = GetChildCount(frm);

                for (short i = 0; i < nCount; ++i)
                {
                    Microsoft.Vbe.Interop.Forms.Control ctrl = GetControlByTabIndex(frm, i);
                    if (ctrl == null)
                        continue;
                    // Only direct children of this Frame are taken, so a control in a deeper Frame
                    // is listed under that Frame and not here.
                    if (ctrl.Parent == frm)
                    {
                        string sIndent = "";
                        if (nDeep > 0)
                        {
                            sIndent = string.Concat(Enumerable.Repeat("   ", nDeep));
                        }
                        string sCtrlName = sIndent + ctrl.Name;

                        var item = lvCtrl.Items.Add(sCtrlName, 0);
                        item.Tag = ctrl;

                        // Caption and TabIndex are read by late binding because not every control
                        // type has a Caption. If reading it throws, the Caption column stays
                        // blank.
                        dynamic dynCtrl = ctrl;
                        string sCaption;
                        try
                        {
                            sCaption = dynCtrl.Caption;
                        }
                        catch
                        {
                            sCaption = "";
                        }
                        int nTabIndex = dynCtrl.TabIndex;

                        item.SubItems.Add(sCaption);
                        item.SubItems.Add(sTab + nTabIndex.ToString());

                        if (ctrl is Microsoft.Vbe.Interop.Forms.Frame)
                        {
                            // deep
                            ExtractControl(ctrl, nDeep + 1, string.Format("{0}{1},", sTab, nTabIndex.ToString()));
                        }
                    }
                }
            }
            else if ((userfrm = parent as Microsoft.Vbe.Interop.Forms.UserForm) != null)
            {
                var nCount = GetChildCount(userfrm);

                for (short i = 0; i < nCount; ++i)
                {
                    Microsoft.Vbe.Interop.Forms.Control ctrl = GetControlByTabIndex(userfrm, i);
                    if (ctrl == null)
                        continue;
                    // At this level, controls that sit inside a Frame are skipped. They are listed
                    // by the recursive call for their Frame, directly under it.
                    if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                        continue;

                    {
                        var item = lvCtrl.Items.Add(ctrl.Name, 0);
                        item.Tag = ctrl;

                        dynamic dynCtrl = ctrl;
                        string sCaption;
                        try
                        {
                            sCaption = dynCtrl.Caption;
                        }
                        catch
                        {
                            sCaption = "";
                        }

                        int nTabIndex = dynCtrl.TabIndex;

                        item.SubItems.Add(sCaption);
                        item.SubItems.Add(nTabIndex.ToString());

                        if (ctrl is Microsoft.Vbe.Interop.Forms.Frame)
                        {
                            // deep
                            ExtractControl(ctrl, nDeep + 1, string.Format("{0}{1},", sTab, nTabIndex.ToString()));
                        }
                    }
                }
            }
        }
        #endregion

        #region Main button
        private void TsbRefresh_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        #region Selected Control operation
        /// <summary>
        /// Does nothing unless ctrl is given and the list has rows. It clears the designer's
        /// selection and the list's selection, then marks the one row whose Tag holds ctrl, both in
        /// the designer and in the list.
        /// </summary>
        private void SelectItemForControl(Microsoft.Vbe.Interop.Forms.Control ctrl = null)
        {
            if (lvCtrl.Items.Count > 0)
            {
                if (ctrl != null)
                {
                    // clear old UI
                    UserForm frm = (UserForm)cmp.Designer;
                    ClearSelection(frm);
                    lvCtrl.SelectedItems.Clear();

                    // select current control only
                    foreach (ListViewItem item in lvCtrl.Items)
                    {
                        Microsoft.Vbe.Interop.Forms.Control curCtrl = (Microsoft.Vbe.Interop.Forms.Control)item.Tag;
                        if (curCtrl == ctrl)
                        {
                            curCtrl.InSelection = true;
                            item.Selected = true;
                            break;
                        }
                    }

                    lvCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// The form's Controls also yields nested controls, so the Selected set of every Frame
        /// found there is cleared as well as the form's own.
        /// </summary>
        private void ClearSelection(object parent)
        {
            UserForm frm = (UserForm)parent;
            frm.Selected.Clear();
            foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
            {
                Microsoft.Vbe.Interop.Forms.Frame frame;
                if ((frame = ctrl as Microsoft.Vbe.Interop.Forms.Frame) != null)
                    frame.Selected.Clear();
            }
        }
        #endregion

        #region btnAuto Click
        /// <summary>
        /// Each direct child first gets the index that GetAutoTabIndex computes from its position,
        /// and only then does the method recurse into child Frames. Each container's siblings are
        /// therefore numbered from 0 on their own.
        /// </summary>
        private void AutoTabOrder(object parent)
        {
            Microsoft.Vbe.Interop.Forms.Frame frm;
            Microsoft.Vbe.Interop.Forms.UserForm userfrm;

            if ((frm = parent as Microsoft.Vbe.Interop.Forms.Frame) != null)
            {
                frm.Selected.Clear();

                foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
                {
                    if (ctrl.Parent == frm)
                        ctrl.TabIndex = GetAutoTabIndex(frm, ctrl);
                }

                foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
                {
                    if (ctrl is Microsoft.Vbe.Interop.Forms.Frame)
                        AutoTabOrder(ctrl);
                }
            }
            else if ((userfrm = parent as Microsoft.Vbe.Interop.Forms.UserForm) != null)
            {
                foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in userfrm.Controls)
                {
                    if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                        continue;

                    ctrl.TabIndex = GetAutoTabIndex(userfrm, ctrl);
                }

                foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in userfrm.Controls)
                {
                    if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                        continue;
                    if (ctrl is Microsoft.Vbe.Interop.Forms.Frame)
                        AutoTabOrder(ctrl);
                }
            }
        }
        #endregion

        #region Common child count function
        /// <summary>
        /// Counts only the controls whose Parent is this Frame. This gives the upper bound for the
        /// TabIndex walk and for the Up and Down buttons.
        /// </summary>
        private short GetChildCount(Microsoft.Vbe.Interop.Forms.Frame frm)
        {
            short n = 0;

            foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
            {
                if (ctrl.Parent == frm)
                    n++;
            }

            return n;
        }

        /// <summary>
        /// The UserForm's Controls also yields controls inside Frames, so those are excluded. What
        /// remains are the form's direct children.
        /// </summary>
        private short GetChildCount(Microsoft.Vbe.Interop.Forms.UserForm frm)
        {
            short n = 0;

            foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
            {
                if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                    continue;
                n++;
            }

            return n;
        }
        #endregion

        #region Get Ctrl by TabIndex
        /// <summary>
        /// Returns the first direct child whose TabIndex equals nTabIndex, or null if none matches.
        /// </summary>
        private Microsoft.Vbe.Interop.Forms.Control GetControlByTabIndex(Microsoft.Vbe.Interop.Forms.Frame frm, short nTabIndex)
        {
            foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
            {
                if (ctrl.Parent == frm)
                {
                    if (ctrl.TabIndex == nTabIndex)
                        return ctrl;
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as the Frame overload, but it skips controls whose Parent is a Frame so that
        /// only the form's direct children match.
        /// </summary>
        private Microsoft.Vbe.Interop.Forms.Control GetControlByTabIndex(Microsoft.Vbe.Interop.Forms.UserForm frm, short nTabIndex)
        {
            foreach (Microsoft.Vbe.Interop.Forms.Control ctrl in frm.Controls)
            {
                if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                    continue;

                if (ctrl.TabIndex == nTabIndex)
                    return ctrl;
            }

            return null;
        }
        #endregion

        #region Get AutoTabIndex
        /// <summary>
        /// Returns the index a control would get when its siblings are ordered top to bottom, then
        /// left to right. It counts siblings that sit higher, or on the same Top but further left.
        /// For example, with siblings at (Top 0, Left 10), (Top 0, Left 50) and (Top 20, Left 0),
        /// the results are 0, 1 and 2. Two siblings with equal Top and Left are ordered by name.
        /// </summary>
        private short GetAutoTabIndex(Microsoft.Vbe.Interop.Forms.Frame frm, Microsoft.Vbe.Interop.Forms.Control ctrl)
        {
            short nIndex = 0;

            foreach (Microsoft.Vbe.Interop.Forms.Control curCtrl in frm.Controls)
            {
                if (curCtrl.Parent == frm)
                {
                    if (curCtrl.Top < ctrl.Top)
                        nIndex++;
                    else if (curCtrl.Top == ctrl.Top)
                    {
                        if (curCtrl.Left < ctrl.Left)
                            nIndex++;
                        else if (curCtrl.Left == ctrl.Left && string.CompareOrdinal(curCtrl.Name, ctrl.Name) < 0)
                            nIndex++;
                    }
                }
            }

            return nIndex;
        }

        /// <summary>
        /// Same counting as the Frame overload. The form's siblings are the controls whose Parent
        /// is not a Frame.
        /// </summary>
        private short GetAutoTabIndex(Microsoft.Vbe.Interop.Forms.UserForm frm, Microsoft.Vbe.Interop.Forms.Control ctrl)
        {
            short nIndex = 0;

            foreach (Microsoft.Vbe.Interop.Forms.Control curCtrl in frm.Controls)
            {
                if (curCtrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                    continue;

                if (curCtrl.Top < ctrl.Top)
                    nIndex++;
                else if (curCtrl.Top == ctrl.Top)
                {
                    if (curCtrl.Left < ctrl.Left)
                        nIndex++;
                    else if (curCtrl.Left == ctrl.Left && string.CompareOrdinal(curCtrl.Name, ctrl.Name) < 0)
                        nIndex++;
                }
            }

            return nIndex;
        }
        #endregion

        /// <summary>
        /// Mirrors the list selection into the designer and enables Up and Down from the control's
        /// place among its siblings. For example, with 3 siblings and TabIndex 2, Up is enabled and
        /// Down is disabled, because 2 is not below 3 - 1. A lone child disables both buttons.
        /// </summary>
        private void LvCtrl_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.cmp == null)
            {
                tsbUp.Enabled = false;
                tsbDown.Enabled = false;
                return;
            }

            // If userform
            if (cmp.Type == vbext_ComponentType.vbext_ct_MSForm)
            {
                UserForm frm = (UserForm)cmp.Designer;
                ClearSelection(frm);

                var item = e.Item;
                Microsoft.Vbe.Interop.Forms.Control ctrl = (Microsoft.Vbe.Interop.Forms.Control)item.Tag;
                ctrl.InSelection = true;

                // The bound is the sibling count of the control's own container, a Frame or the
                // form, and not the number of rows in the list.
                var nCurIndex = ctrl.TabIndex;
                short nMax = 0;

                // Check max index
                Microsoft.Vbe.Interop.Forms.Frame frame;
                if ((frame = ctrl.Parent as Microsoft.Vbe.Interop.Forms.Frame) != null)
                {
                    nMax = GetChildCount(frame);
                }
                else
                {
                    nMax = GetChildCount(frm);
                }

                if (nMax == 1)
                {
                    tsbUp.Enabled = false;
                    tsbDown.Enabled = false;
                }
                else
                {
                    tsbUp.Enabled = nCurIndex > 0;
                    tsbDown.Enabled = nCurIndex < nMax - 1;
                }
            }
        }

        private void TsbAuto_Click(object sender, EventArgs e)
        {
            if (this.cmp == null)
                return;

            // If userform
            if (cmp.Type == vbext_ComponentType.vbext_ct_MSForm)
            {
                UserForm frm = (UserForm)cmp.Designer;
                // A single pass does not have to leave every control at its computed index. The
                // loop repeats the assignment and the rebuild until IsWrongTabIndex finds no
                // listed control that differs. RefreshList must run before that check because the
                // check reads the list rows.
                do
                {
                    AutoTabOrder(frm);
                    RefreshList();
                } while (IsWrongTabIndex() == true);
            }
        }

        // Check all controls' TabIndex order.
        private bool IsWrongTabIndex()
        {
            if (this.cmp == null)
                return false;

            // If userform
            if (cmp.Type == vbext_ComponentType.vbext_ct_MSForm)
            {
                foreach (ListViewItem item in lvCtrl.Items)
                {
                    Microsoft.Vbe.Interop.Forms.Control ctrl = (Microsoft.Vbe.Interop.Forms.Control)item.Tag;
                    short nIndex = 0;
                    // auto order
                    if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                    {
                        Microsoft.Vbe.Interop.Forms.Frame frm = (Microsoft.Vbe.Interop.Forms.Frame)ctrl.Parent;
                        nIndex = GetAutoTabIndex(frm, ctrl);
                    }
                    else
                    {
                        Microsoft.Vbe.Interop.Forms.UserForm frm = (Microsoft.Vbe.Interop.Forms.UserForm)cmp.Designer;
                        nIndex = GetAutoTabIndex(frm, ctrl);
                    }

                    if (nIndex != ctrl.TabIndex)
                        return true;
                }
            }
            return false;
        }
        #endregion

        #region Special operation method - detect controls' order with wrong TabIndex
        // Only for lvCtrl
        private void CheckWrongTabIndex()
        {
            if (this.cmp == null)
                return;

            // If userform
            if (cmp.Type == vbext_ComponentType.vbext_ct_MSForm)
            {
                foreach (ListViewItem item in lvCtrl.Items)
                {
                    if (chkMarkWrong.Checked)
                    {
                        Microsoft.Vbe.Interop.Forms.Control ctrl = (Microsoft.Vbe.Interop.Forms.Control)item.Tag;
                        short nIndex = 0;
                        // auto order
                        if (ctrl.Parent is Microsoft.Vbe.Interop.Forms.Frame)
                        {
                            Microsoft.Vbe.Interop.Forms.Frame frm = (Microsoft.Vbe.Interop.Forms.Frame)ctrl.Parent;
                            nIndex = GetAutoTabIndex(frm, ctrl);
                        }
                        else
                        {
                            Microsoft.Vbe.Interop.Forms.UserForm frm = (Microsoft.Vbe.Interop.Forms.UserForm)cmp.Designer;
                            nIndex = GetAutoTabIndex(frm, ctrl);
                        }

                        if (nIndex == ctrl.TabIndex)
                        {
                            item.ImageIndex = 0;
                        }
                        else
                        {
                            item.ImageIndex = 1;
                        }
                    }
                    else
                    {
                        item.ImageIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the new checkbox state through Utils.RegEdit first, so the setting read at Load
        /// follows the user's last choice, and then reapplies the icons.
        /// </summary>
        private void ChkMarkWrong_CheckStateChanged(object sender, EventArgs e)
        {
            // Save
            Utils.RegEdit.SetMarkWrong(chkMarkWrong.Checked);

            // Refresh
            RefreshList();
            CheckWrongTabIndex();
        }
        #endregion

        #region Move index
        // Common function
        private void MoveLvItem(bool bUp = true)
        {
            if (lvCtrl.Items.Count > 0)
            {
                if (lvCtrl.SelectedItems.Count > 0)
                {
                    var item = lvCtrl.SelectedItems[0];
                    Microsoft.Vbe.Interop.Forms.Control curCtrl = (Microsoft.Vbe.Interop.Forms.Control)item.Tag;

                    if (bUp)
                        curCtrl.TabIndex--;
                    else
                        curCtrl.TabIndex++;

                    // Passing curCtrl makes RefreshList reselect its row. That raises
                    // ItemSelectionChanged, which resets Up and Down for the new index.
                    RefreshList(curCtrl);
                }
            }
        }

        // For up and down
        private void TsbUp_Click(object sender, EventArgs e)
        {
            MoveLvItem();
        }

        private void TsbDown_Click(object sender, EventArgs e)
        {
            MoveLvItem(false);
        }
        #endregion

        /// <summary>
        /// Opens the help page through Utils.Helper.GotoURL.
        /// </summary>
        private void TsbHelp_Click(object sender, EventArgs e)
        {
            Utils.Helper.GotoURL(Utils.Helper.Link_Help_TabIndexOrder);
        }
    }
}
