using System;
using System.Windows.Forms;
using ValneTec.Properties;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    /// <summary>
    /// The add-in's settings (Connect.SettingShow): which code-library menus and builder buttons are
    /// shown, whether the clipboard history toolbar is hidden, the custom code folder, the indent
    /// options of Auto Indent, and the variable names the code library puts in place of its
    /// workbook/worksheet/range placeholders. Nothing is written until OK.
    /// </summary>
    public partial class FrmSetting : Form
    {
        private Setting setting = null;
        private Connect connect = null;
        private readonly SH_MenuItem[] menuItems = (SH_MenuItem[])Enum.GetValues(typeof(SH_MenuItem));

        public FrmSetting(Setting setting, Connect connect)
        {
            InitializeComponent();
            this.setting = setting;
            this.connect = connect;
            LoadSettings();
        }

        private void LoadSettings()
        {
            foreach (SH_MenuItem item in menuItems)
            {
                clbMenus.Items.Add(item, connect.GetMenuVisible(item));
            }
            chkHideClipboardHistory.Checked = RegEdit.GetHideClipboardHistory();

            txtCustomCodeFolder.Text = setting.CustomCodeFolder;

            chkIndentEntireProcedureBody.Checked = RegEdit.GetIndentEntireProcedureBody();
            chkIndentFirstCommentBlock.Checked = RegEdit.GetIndentFirstCommentBlock();
            chkIndentFirstDeclarationBlock.Checked = RegEdit.GetIndentFirstDeclarationBlock();
            chkIgnoreEmptyLinesWhenLocatingFirst.Checked = RegEdit.GetIgnoreEmptyLinesWhenLocatingFirst();
            chkIndentCase.Checked = RegEdit.GetIndentCase();
            chkAlignContinuations.Checked = RegEdit.GetAlignContinuations();
            chkIgnoreOperators.Checked = RegEdit.GetIgnoreOperators();
            chkAlignDims.Checked = RegEdit.GetAlignDims();
            nudAlignDimsLength.Value = Math.Max(nudAlignDimsLength.Minimum, Math.Min(nudAlignDimsLength.Maximum, RegEdit.GetAlignDimsLength()));
            chkAlignCommentsWithCode.Checked = RegEdit.GetAlignCommentsWithCode();
            cbxEndOfLineCommentStyle.SelectedIndex = Math.Max(0, Math.Min(cbxEndOfLineCommentStyle.Items.Count - 1, RegEdit.GetEndOfLineCommentStyle()));
            nudAlignInColumnLength.Value = Math.Max(nudAlignInColumnLength.Minimum, Math.Min(nudAlignInColumnLength.Maximum, RegEdit.GetAlignInColumnLength()));

            bool bRPLC;
            bool.TryParse(RegEdit.GetEnable_RPLC(), out bRPLC);
            chkEnableRPLC.Checked = bRPLC;
            txtRPLC_WB.Text = RegEdit.GetRPLC_WB();
            txtRPLC_WS.Text = RegEdit.GetRPLC_WS();
            txtRPLC_RNG.Text = RegEdit.GetRPLC_RNG();

            UpdateEnabled();
        }

        /// <summary>
        /// The menu choice goes through Connect, which stores it and shows or hides the button at
        /// once. The custom code folder is kept both in the registry and in settings.xml, as
        /// SettingInit reads it; the caller rescans the folder when it changed.
        /// </summary>
        private void SaveSettings()
        {
            for (int i = 0; i < menuItems.Length; i++)
            {
                bool bVisible = clbMenus.GetItemChecked(i);
                if (bVisible != connect.GetMenuVisible(menuItems[i]))
                    connect.SetMenuVisible(menuItems[i], bVisible);
            }
            RegEdit.SetHideClipboardHistory(chkHideClipboardHistory.Checked);

            string strFolder = txtCustomCodeFolder.Text.Trim();
            if (strFolder != "" && strFolder != setting.CustomCodeFolder)
            {
                RegEdit.SetCustomCodeFolder(strFolder);
                setting.CustomCodeFolder = strFolder;
                XmlServices.Serialize<Setting>(Setting.Path, setting);
            }

            RegEdit.SetIndentEntireProcedureBody(chkIndentEntireProcedureBody.Checked);
            RegEdit.SetIndentFirstCommentBlock(chkIndentFirstCommentBlock.Checked);
            RegEdit.SetIndentFirstDeclarationBlock(chkIndentFirstDeclarationBlock.Checked);
            RegEdit.SetIgnoreEmptyLinesWhenLocatingFirst(chkIgnoreEmptyLinesWhenLocatingFirst.Checked);
            RegEdit.SetIndentCase(chkIndentCase.Checked);
            RegEdit.SetAlignContinuations(chkAlignContinuations.Checked);
            RegEdit.SetIgnoreOperators(chkIgnoreOperators.Checked);
            RegEdit.SetAlignDims(chkAlignDims.Checked);
            RegEdit.SetAlignDimsLength((int)nudAlignDimsLength.Value);
            RegEdit.SetAlignCommentsWithCode(chkAlignCommentsWithCode.Checked);
            RegEdit.SetEndOfLineCommentStyle(cbxEndOfLineCommentStyle.SelectedIndex);
            RegEdit.SetAlignInColumnLength((int)nudAlignInColumnLength.Value);

            RegEdit.SetEnable_RPLC(chkEnableRPLC.Checked ? "true" : "false");
            RegEdit.SetRPLC_WB(txtRPLC_WB.Text);
            RegEdit.SetRPLC_WS(txtRPLC_WS.Text);
            RegEdit.SetRPLC_RNG(txtRPLC_RNG.Text);
        }

        /// <summary>
        /// Options that only apply together with another one are enabled only with it, as
        /// Connect.IndentCode and StringUtils.GetLineOfCommentAdjust read them.
        /// </summary>
        private void UpdateEnabled()
        {
            chkIndentFirstCommentBlock.Enabled = chkIndentEntireProcedureBody.Checked;
            chkIndentFirstDeclarationBlock.Enabled = chkIndentEntireProcedureBody.Checked;
            chkIgnoreEmptyLinesWhenLocatingFirst.Enabled = chkIndentEntireProcedureBody.Checked;
            nudAlignDimsLength.Enabled = chkAlignDims.Checked;
            nudAlignInColumnLength.Enabled = cbxEndOfLineCommentStyle.SelectedIndex == 3;
            txtRPLC_WB.Enabled = chkEnableRPLC.Checked;
            txtRPLC_WS.Enabled = chkEnableRPLC.Checked;
            txtRPLC_RNG.Enabled = chkEnableRPLC.Checked;
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// Only a folder the add-in can write to is taken, as in FrmEditCustomCode.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.Description = Resources.Please_choose_a_folder_which_y;
            folderBrowser.SelectedPath = txtCustomCodeFolder.Text;
            if (folderBrowser.ShowDialog(this) != DialogResult.OK) return;

            if (StringUtils.IsDirectoryWritable(folderBrowser.SelectedPath, false))
                txtCustomCodeFolder.Text = folderBrowser.SelectedPath;
            else
                MessageBox.Show(Resources.The_folder_doesn_t_have_a_writ);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            SaveSettings();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
