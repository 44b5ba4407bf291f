/*
 * A modeless Windows Forms dialog with four tabs that builds VBA snippets for a message box, an
 * input box and a file dialog, and collects the settings for a generated selection UserForm. Each
 * edit on a code tab runs that tab's Generate method, which rewrites the shared strCode field and
 * the tab's read-only code view while the preview controls mirror the same inputs. Switching to a
 * code tab reloads strCode from that tab's view, so Copy and GeneratedCode follow the visible
 * snippet. ShowModeless must run with a Connect before any host-dependent action, since it sets
 * connect and workbook and fills the sheet, named-range and action lists. Closing only hides the
 * form unless ForceClose is used, so one instance keeps its state across shows.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public class FrmMsgBoxBuilder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Code pane handed in by ShowModeless and passed back to connect.DlgMsgboxBuilderDone when
        /// a snippet is inserted.
        /// </summary>
        CodePane pane;

        /// <summary>
        /// Host link set by ShowModeless and null until then; the Move handler and the code-tab
        /// path of BtnInsert_Click test it for null before use.
        /// </summary>
        Connect connect = null;
        /// <summary>
        /// Active workbook fetched on each ShowModeless; CheckRange resolves sheet names against it
        /// and BtnSelectRange_Click passes it to connect.SelectRange.
        /// </summary>
        Microsoft.Office.Interop.Excel.Workbook workbook = null;
        /// <summary>
        /// Range behind the from-range item list. It is seeded from the host selection only while
        /// it is still null on a show, then replaced by CheckRange when the range text parses and
        /// by BtnSelectRange_Click after a pick.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range rngSelection = null;

        /// <summary>
        /// While false, FormClosing cancels the close and hides the form; ForceClose sets it so the
        /// form really closes.
        /// </summary>
        bool bForceClose = false;

        /// <summary>
        /// Current select-box source as one of the CI_FromRange..CI_NamedRange values, set by
        /// OptTypes_CheckedChanged and read by SetListToPreview and RefreshExcludeList to pick the
        /// combo and exclusion list that apply.
        /// </summary>
        int nSelectBoxIndex = 0;

        /// <summary>
        /// Tab indexes of tabMain; they match the order tpMessageBox, tpInputBox, tpSelectBox and
        /// tpFileDialogBox are added in InitializeComponent, so reordering the pages changes what
        /// TabMain_SelectedIndexChanged and BtnInsert_Click do.
        /// </summary>
        const int CI_MessageBox = 0;
        const int CI_InputBox = 1;
        const int CI_SelectBox = 2;
        const int CI_FileBox = 3;

        /// <summary>
        /// Select-box source modes, equal to the page order of tabOptions (range, comma list,
        /// worksheets, named ranges), because OptTypes_CheckedChanged sets tabOptions.SelectedIndex
        /// to the same numbers.
        /// </summary>
        const int CI_FromRange = 0;
        const int CI_SepList = 1;
        const int CI_Worksheets = 2;
        const int CI_NamedRange = 3;

        /// <summary>
        /// Items hidden from the generated select box, one list per source mode; the
        /// comma-separated mode has none. RefreshExcludeList swaps in new list objects, so a
        /// reference taken earlier goes stale.
        /// </summary>
        List<String> lstExcludeRange = new List<String>();
        List<String> lstExcludeSheet = new List<String>();
        List<String> lstExcludeNamedRange = new List<String>();

        /// <summary>
        /// Last generated snippet; BtnCopy_Click copies the same string.
        /// </summary>
        public string GeneratedCode
        {
            get { return strCode; }
        }

        /// <summary>
        /// Maps straight to tabMain, so setting it before ShowModeless chooses the tab the form
        /// opens on.
        /// </summary>
        public int TabControlIndex
        {
            get { return tabMain.SelectedIndex; }
            set { tabMain.SelectedIndex = value; }
        }

        /// <summary>
        /// Index into cbxFileDialogBoxType, whose items follow the Enum_FileDialogBox_Type order
        /// filled in the constructor; a changed value fires
        /// CbxFileDialogBoxType_SelectedIndexChanged and regenerates the file-dialog code.
        /// </summary>
        public int FileDlgTypeIndex
        {
            get { return cbxFileDialogBoxType.SelectedIndex; }
            set { cbxFileDialogBoxType.SelectedIndex = value; }
        }

        /// <summary>
        /// Multi-select tick for the generated select-box UserForm, read in BtnInsert_Click.
        /// </summary>
        public bool AllowMultiSelection1
        {
            get { return chkAllowMultipleSelections1.Checked; }
            set { chkAllowMultipleSelections1.Checked = value; }
        }

        /// <summary>
        /// Multi-select tick for the file dialog; GenerateFileDialogBoxCode writes
        /// .AllowMultiSelect only while this box is enabled, which is every type but SaveAs.
        /// </summary>
        public bool AllowMultiSelection2
        {
            get { return chkAllowMultipleSelections2.Checked; }
            set { chkAllowMultipleSelections2.Checked = value; }
        }

        /// <summary>
        /// Set true by BtnInsert_Click on the code tabs before DlgMsgboxBuilderDone is called, and
        /// false by Copy and Close.
        /// </summary>
        public bool bInsert = false;

        /// <summary>
        /// Shared output of whichever Generate method ran last; TabMain_SelectedIndexChanged
        /// reloads it from the visible tab's code view.
        /// </summary>
        string strCode = "";

        /// <summary>
        /// Buttons currently drawn as selected, kept so the next click can restore the old one's
        /// back colour; null before the first selection, which SetBackColor skips.
        /// </summary>
        object objOldIconButton = null;
        object objOldDefaultButton = null;

        /// <summary>
        /// 1-based position of the default button inside its button set, emitted as
        /// vbDefaultButtonN only when it is not 1.
        /// </summary>
        int nDefaultButton = 1;

        /// <summary>
        /// VBA icon constant derived from the icon button's name, such as vbQuestion; the value
        /// vbNone is left out of the generated style expression.
        /// </summary>
        string strIcon = "";
        /// <summary>
        /// VBA button-set constant such as vbYesNoCancel; it also decides which Case lines follow
        /// the MsgBox call.
        /// </summary>
        string strMsgStyle = "";

        /// <summary>
        /// Input type taken from the radio name without its rad prefix (Formula, Number, Text,
        /// Logical, Range, Error or Array), matched by both switches in GenerateInputBoxCode.
        /// </summary>
        string strInputType = "";
        /// <summary>
        /// True from construction until the first Activated event, so the initial focus is placed
        /// once and later activations keep the user's caret.
        /// </summary>
        bool bInitLoad = false;

        /// <summary>
        /// lstIconButton and lstIcon are parallel: indexes 0..4 are Information, Critical,
        /// Question, Exclamation and None, the same numbers RefreshIconButtonBackColor assigns.
        /// </summary>
        List<System.Windows.Forms.Button> lstIconButton = new List<System.Windows.Forms.Button>();
        List<System.Drawing.Bitmap> lstIcon = new List<System.Drawing.Bitmap>();
        /// <summary>
        /// The thirteen default-button choices in the order RefreshDefaultButtonBackColor numbers
        /// them 0..12; SelectDefaultButton highlights by this index.
        /// </summary>
        List<System.Windows.Forms.Button> lstMsgButton = new List<System.Windows.Forms.Button>();

        /// <summary>
        /// Component names of the active VBA project, refreshed on each show; used to pick a free
        /// UserFormN name and to flag a name clash in TxtUserFormName_TextChanged.
        /// </summary>
        List<string> lstComponent = new List<string>();

        /// <summary>
        /// Handlers are wired inside InitializeComponent, so setting SelectedIndex below already
        /// fires CbxFileDialogBoxType_SelectedIndexChanged and builds the first file-dialog code;
        /// the three direct handler calls then settle the filter controls' enabled states before
        /// any input.
        /// </summary>
        public FrmMsgBoxBuilder()
        {
            InitializeComponent();
            this.bInitLoad = true;

            // The combo index is cast straight back to Enum_FileDialogBox_Type elsewhere, so items
            // must be added in enum order 0..len-1.
            int len = Enum_Definition.GetCountOfEnumType(typeof(Enum_FileDialogBox_Type));
            cbxFileDialogBoxType.Items.Clear();
            for ( int i = 0; i < len; i ++ )
            {
                string strFileDialogType = Enum_Definition.GetFileDialogBoxType((Enum_FileDialogBox_Type)i);
                cbxFileDialogBoxType.Items.Add(strFileDialogType);
            }
            cbxFileDialogBoxType.SelectedIndex = 0;
            ChkAddFilter_CheckedChanged(null, null);
            TxtFilter_TextChanged(null, null);
            LstFilter_SelectedIndexChanged(null, null);

            this.optListWorksheets.Checked = true;
        }

        /// <summary>
        /// Presets the worksheet-list source and its action. ShowModeless clears
        /// cbxActionForWorksheet, refills it and selects index 1, so the action chosen here holds
        /// only when this is called after ShowModeless.
        /// </summary>
        public void SetSheetSelectBox(int nActionIndex)
        {
            this.optListWorksheets.Checked = true;
            this.cbxActionForWorksheet.SelectedIndex = nActionIndex;
        }



        /// <summary>
        /// Refreshes every host-dependent list from connect and shows the form owned by the host's
        /// main window. The chosen sheet and the first range selection survive between calls
        /// because the form is hidden rather than closed.
        /// </summary>
        public void ShowModeless(Connect cnt, CodePane pane)
        {
            ReApplyResources();

            connect = cnt;
            this.pane = pane;
            tabMain.SelectedIndex = TabControlIndex;
            // The select-box tab inserts a generated UserForm instead of a snippet, so there is
            // nothing to copy there.
            btnCopy.Visible = (TabControlIndex != CI_SelectBox);
            fileDialogBoxPreview.SetIcon(connect.MainAppType);

            if (connect.MainAppType == Connect.ApplicationType.Excel)
            {
            }
            else
            {
                // For any host type other than Excel the range, worksheet and named-range sources
                // are disabled and the comma-separated source is forced, since those sources need
                // a workbook.
                optCommaSeparatedList.Checked = true;
                optListWorksheets.Enabled = false;
                optListNameRanges.Enabled = false;
                optFromRange.Enabled = false;
            }

            // The sheet text is saved before the combo is cleared and written back afterwards, so
            // a reshow keeps the user's sheet when it is still listed.
            string strPrevSheet = cbxWorksheet0.Text;
            workbook = connect.GetActiveWorkbook();
            string strWorkbook = (workbook == null) ? "" : workbook.Name;
            List<string> lstSheets = connect.GetSheets(strWorkbook, false);
            cbxWorksheet0.Items.Clear();
            cbxWorksheet0.Items.AddRange(lstSheets.ToArray());
            cbxDefaultWorksheet.Items.Clear();
            cbxDefaultWorksheet.Items.AddRange(lstSheets.ToArray());
            List<string> lstNamedRanges = connect.GetNamedRanges(workbook);
            cbxDefaultNamedRange.Items.Clear();
            cbxDefaultNamedRange.Items.AddRange(lstNamedRanges.ToArray());
            cbxActionForNamedRange.Items.Clear();
            int nCnt = System.Enum.GetNames(typeof(Enum_Actions_SelectNamedRange)).Length;
            for ( int i = 0; i < nCnt; i ++ )
            {
                cbxActionForNamedRange.Items.Add(Enum_Definition.GetActionName((Enum_Actions_SelectNamedRange)i));
            }
            // Both action combos are rebuilt from their enums on every show and reset to index 1.
            cbxActionForNamedRange.SelectedIndex = 1;
            cbxActionForWorksheet.Items.Clear();
            nCnt = System.Enum.GetNames(typeof(Enum_Actions_Sheet_ForSelectBox)).Length;
            for (int i = 0; i < nCnt; i++)
            {
                cbxActionForWorksheet.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Sheet_ForSelectBox)i));
            }
            cbxActionForWorksheet.SelectedIndex = 1;

            if (strPrevSheet != "")
            {
                if (cbxWorksheet0.Text != strPrevSheet)
                {
                    cbxWorksheet0.Text = strPrevSheet;
                }
            }

            // Finds the lowest free default form name: with UserForm1 and UserForm2 present the
            // loop stops at i = 3 and proposes UserForm3. The loop has no upper bound and ends at
            // the first unused number.
            List<string> lstCurComponent = connect.GetComponentsOnActiveProject();
            lstComponent.Clear();
            lstComponent.AddRange(lstCurComponent.ToArray());
            for (int i = 1;  ; i ++)
            {
                string strTemp = string.Format("UserForm{0}", i);
                if (lstComponent.Contains(strTemp) == false)
                {
                    txtUserFormName.Text = strTemp;
                    break;
                }
            }

            // Seeds from the host selection only while nothing has been chosen yet. The address is
            // read in A1 style with $ removed, so $A$1:$B$5 shows as A1:B5, and the txtRange
            // change runs CheckRange.
            if (rngSelection == null)
            {
                rngSelection = connect.RangeSelection();
                if (rngSelection != null)
                {
                    Microsoft.Office.Interop.Excel.Worksheet ws = rngSelection.Parent;
                    cbxWorksheet0.Text = ws.Name;
                    string strAddress = rngSelection.get_AddressLocal(ReferenceStyle: Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1).Replace("$", "");
                    txtRange.Text = strAddress;
                }
            }

            // The form is shown before the two handlers run so the focus call in
            // TabMain_SelectedIndexChanged lands on a visible control; OptTypes_CheckedChanged
            // then rebuilds the exclusion lists from the freshly filled combos.
            connect.RestoreFormLocation(this);
            System.Windows.Forms.IWin32Window window = connect.GetMainWindowHandle();
            this.Show(window);
            OptTypes_CheckedChanged(null, null);
            TabMain_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Re-reads text and layout from the form's resources under the current UI culture for the
        /// message-box and input-box tab controls, the bottom buttons and the form itself;
        /// ShowModeless runs it on every show.
        /// </summary>
        public void ReApplyResources()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMsgBoxBuilder));
            resources.ApplyResources(this.groupBox1, "groupBox1");
            resources.ApplyResources(this.btnExclamation, "btnExclamation");
            resources.ApplyResources(this.btnQuestion, "btnQuestion");
            resources.ApplyResources(this.btnCritical, "btnCritical");
            resources.ApplyResources(this.btnInformation, "btnInformation");
            resources.ApplyResources(this.btnNone, "btnNone");
            resources.ApplyResources(this.radRetryCancel, "radRetryCancel");
            resources.ApplyResources(this.radAbortRetryIgnore, "radAbortRetryIgnore");
            resources.ApplyResources(this.radYesNoCancel, "radYesNoCancel");
            resources.ApplyResources(this.radYesNo, "radYesNo");
            resources.ApplyResources(this.radOKCancel, "radOKCancel");
            resources.ApplyResources(this.radOKOnly, "radOKOnly");
            resources.ApplyResources(this.groupBox2, "groupBox2");
            resources.ApplyResources(this.btnCancelAtRetryCancel, "btnCancelAtRetryCancel");
            resources.ApplyResources(this.btnRetryAtRetryCancel, "btnRetryAtRetryCancel");
            resources.ApplyResources(this.btnIgnoreAtAbortRetryIgnore, "btnIgnoreAtAbortRetryIgnore");
            resources.ApplyResources(this.btnRetryAtAbortRetryIgnore, "btnRetryAtAbortRetryIgnore");
            resources.ApplyResources(this.btnAbortAtAbortRetryIgnore, "btnAbortAtAbortRetryIgnore");
            resources.ApplyResources(this.btnCancelAtYesNoCancel, "btnCancelAtYesNoCancel");
            resources.ApplyResources(this.btnNoAtYesNoCancel, "btnNoAtYesNoCancel");
            resources.ApplyResources(this.btnYesAtYesNoCancel, "btnYesAtYesNoCancel");
            resources.ApplyResources(this.btnNoAtYesNo, "btnNoAtYesNo");
            resources.ApplyResources(this.btnYesAtYesNo, "btnYesAtYesNo");
            resources.ApplyResources(this.btnCancelAtOKCancel, "btnCancelAtOKCancel");
            resources.ApplyResources(this.btnOKAtOKCancel, "btnOKAtOKCancel");
            resources.ApplyResources(this.btnOKAtOKOnly, "btnOKAtOKOnly");
            resources.ApplyResources(this.txtMsgBoxText, "txtMsgBoxText");
            resources.ApplyResources(this.label2, "label2");
            resources.ApplyResources(this.txtMsgBoxTitle, "txtMsgBoxTitle");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.groupBox3, "groupBox3");
            resources.ApplyResources(this.msgboxPreview, "msgboxPreview");
            resources.ApplyResources(this.btnInsert, "btnInsert");
            resources.ApplyResources(this.btnCopy, "btnCopy");
            resources.ApplyResources(this.btnClose, "btnClose");
            resources.ApplyResources(this.label3, "label3");
            resources.ApplyResources(this.txtMsgBoxCode, "txtMsgBoxCode");
            resources.ApplyResources(this.tabMain, "tabControl1");
            resources.ApplyResources(this.tpMessageBox, "tabPage1");
            resources.ApplyResources(this.label7, "label7");
            resources.ApplyResources(this.txtMessageBoxReturnValue, "txtMessageBoxReturnValue");
            resources.ApplyResources(this.tpInputBox, "tabPage2");
            resources.ApplyResources(this.label9, "label9");
            resources.ApplyResources(this.txtDefaultValue, "txtDefaultValue");
            resources.ApplyResources(this.label8, "label8");
            resources.ApplyResources(this.txtInputBoxReturnValue, "txtInputBoxReturnValue");
            resources.ApplyResources(this.label4, "label4");
            resources.ApplyResources(this.txtInputBoxCode, "txtInputBoxCode");
            resources.ApplyResources(this.txtInputBoxTitle, "txtInputBoxTitle");
            resources.ApplyResources(this.label5, "label5");
            resources.ApplyResources(this.label6, "label6");
            resources.ApplyResources(this.txtInputBoxText, "txtInputBoxText");
            resources.ApplyResources(this.groupBox4, "groupBox4");
            resources.ApplyResources(this.radArray, "radArray");
            resources.ApplyResources(this.radError, "radError");
            resources.ApplyResources(this.radRange, "radRange");
            resources.ApplyResources(this.radLogical, "radLogical");
            resources.ApplyResources(this.radText, "radText");
            resources.ApplyResources(this.radNumber, "radNumber");
            resources.ApplyResources(this.radFormula, "radFormula");
            resources.ApplyResources(this.groupBox6, "groupBox6");
            resources.ApplyResources(this.inputboxPreview, "inputboxPreview");
            resources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// Places the caret in the title box once, on the first activation after construction.
        /// </summary>
        private void FrmMsgBoxBuilder_Activated(object sender, EventArgs e)
        {
            if ( bInitLoad )
            {
                InitCursor();
                bInitLoad = false;
            }
        }

        /// <summary>
        /// Index 0 focuses the message-box title and any other index focuses the input-box title;
        /// the whole text is selected so typing replaces it.
        /// </summary>
        private void InitCursor( int nTabIndex = 0)
        {
            TextBox txtCont = null;
            if ( nTabIndex == 0 )
            {
                txtCont = txtMsgBoxTitle;
            }
            else
            {
                txtCont = txtInputBoxTitle;
            }
            txtCont.Focus();
            txtCont.Select(0, txtCont.Text.Length);
        }

        /// <summary>
        /// A null object is skipped because the first selection has no previous button to restore.
        /// </summary>
        private void SetBackColor(object obj, Color color)
        {
            if (obj == null) return;
            ((Button) obj).BackColor = color;
        }

        /// <summary>
        /// Handles an icon choice: the index follows the lstIconButton order, the old selection's
        /// back colour is restored and the clicked button turns black before the VBA constant is
        /// derived and the code regenerated.
        /// </summary>
        private void RefreshIconButtonBackColor(object sender)
        {
            Button btn = (Button)sender;
            int nIndex = 0;
            switch (btn.Name)
            {
                case "btnInformation":
                    nIndex = 0;
                    break;
                case "btnCritical":
                    nIndex = 1;
                    break;
                case "btnQuestion":
                    nIndex = 2;
                    break;
                case "btnExclamation":
                    nIndex = 3;
                    break;
                case "btnNone":
                    nIndex = 4;
                    break;
            }
            SelectIconButton(nIndex);

            SetBackColor(objOldIconButton, this.BackColor);
            SetBackColor(sender, Color.Black);
            objOldIconButton = sender;

            // Drops the three-letter btn prefix, so btnQuestion gives vbQuestion and btnNone gives
            // vbNone, which GenerateMessageBoxCode leaves out of the style expression.
            string strPicName = ((Button)sender).Name.Substring(3);
            if (strPicName == "Non")
            {
                strIcon = "";
            }
            else
            {
                strIcon = "vb" + strPicName;
            }
            GenerateMessageBoxCode();
        }

        /// <summary>
        /// Maps the clicked button to three things: its radio button set, its 0..12 index in
        /// lstMsgButton for the highlight, and its 1-based position within the set for
        /// vbDefaultButtonN. Example: btnNoAtYesNoCancel gives radYesNoCancel, index 6 and default
        /// 2, so the style becomes vbYesNoCancel + vbDefaultButton2.
        /// </summary>
        private void RefreshDefaultButtonBackColor(object sender)
        {
            Button btn = (Button)sender;
            string btnName = btn.Name;
            RadioButton selRb = null;
            int nIndex = 0;
            switch ( btnName )
            {
                case "btnOKAtOKOnly":
                    selRb = radOKOnly;
                    nIndex = 0;
                    break;
                case "btnOKAtOKCancel":
                case "btnCancelAtOKCancel":
                    selRb = radOKCancel;
                    nIndex = (btnName == "btnOKAtOKCancel") ? 1 : 2;
                    break;
                case "btnYesAtYesNo":
                case "btnNoAtYesNo":
                    selRb = radYesNo;
                    nIndex = (btnName == "btnYesAtYesNo") ? 3 : 4;
                    break;
                case "btnYesAtYesNoCancel":
                case "btnNoAtYesNoCancel":
                case "btnCancelAtYesNoCancel":
                    selRb = radYesNoCancel;
                    nIndex = (btnName == "btnYesAtYesNoCancel") ? 5 : (btnName == "btnNoAtYesNoCancel" ? 6 : 7);
                    break;
                case "btnAbortAtAbortRetryIgnore":
                case "btnRetryAtAbortRetryIgnore":
                case "btnIgnoreAtAbortRetryIgnore":
                    selRb = radAbortRetryIgnore;
                    nIndex = (btnName == "btnAbortAtAbortRetryIgnore") ? 8 : (btnName == "btnRetryAtAbortRetryIgnore" ? 9 : 10);
                    break;
                case "btnRetryAtRetryCancel":
                case "btnCancelAtRetryCancel":
                    selRb = radRetryCancel;
                    nIndex = (btnName == "btnRetryAtRetryCancel") ? 11 : 12;
                    break;
            }

            // The position is counted left to right within each set, independent of the list index
            // chosen above.
            switch (btnName)
            {
                case "btnOKAtOKOnly":
                case "btnOKAtOKCancel":
                case "btnYesAtYesNo":
                case "btnYesAtYesNoCancel":
                case "btnAbortAtAbortRetryIgnore":
                case "btnRetryAtRetryCancel":
                    nDefaultButton = 1;
                    break;
                case "btnCancelAtOKCancel":
                case "btnNoAtYesNoCancel":
                case "btnNoAtYesNo":
                case "btnRetryAtAbortRetryIgnore":
                case "btnCancelAtRetryCancel":
                    nDefaultButton = 2;
                    break;
                case "btnIgnoreAtAbortRetryIgnore":
                case "btnCancelAtYesNoCancel":
                    nDefaultButton = 3;
                    break;
            }
            SelectDefaultButton(nIndex);

            SetBackColor(objOldDefaultButton, this.BackColor);
            SetBackColor(sender, Color.Black);
            objOldDefaultButton = sender;

            // Checking the radio keeps the button set in step when a default button of another set
            // is clicked; setting Checked in code does not raise the radio's Click, so
            // RadMsgButton_Click is not re-entered.
            selRb.Checked = true;
            // Same prefix stripping as for icons: radYesNo gives YesNo, used for the preview and
            // as vbYesNo.
            string strRadName = selRb.Name.Substring(3);
            msgboxPreview.SetButtons(strRadName, nDefaultButton);
            strMsgStyle = "vb" + strRadName;
            GenerateMessageBoxCode();
        }

        private void BtnIconButton_Click(object sender, EventArgs e)
        {
            RefreshIconButtonBackColor(sender);
        }

        private void BtnDefaultButton_Click(object sender, EventArgs e)
        {
            RefreshDefaultButtonBackColor(sender);
        }

        /// <summary>
        /// Choosing a button set resets the default to that set's first button by routing through
        /// BtnDefaultButton_Click with that button as sender.
        /// </summary>
        private void RadMsgButton_Click(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;

            string strRadName = rdb.Name.Substring(3);
            nDefaultButton = 1;
            switch (strRadName)
            {
                case "OKOnly":
                    BtnDefaultButton_Click(btnOKAtOKOnly, null);
                    break;
                case "OKCancel":
                    BtnDefaultButton_Click(btnOKAtOKCancel, null);
                    break;
                case "YesNo":
                    BtnDefaultButton_Click(btnYesAtYesNo, null);
                    break;
                case "YesNoCancel":
                    BtnDefaultButton_Click(btnYesAtYesNoCancel, null);
                    break;
                case "AbortRetryIgnore":
                    BtnDefaultButton_Click(btnAbortAtAbortRetryIgnore, null);
                    break;
                case "RetryCancel":
                    BtnDefaultButton_Click(btnRetryAtRetryCancel, null);
                    break;
            }
            msgboxPreview.SetButtons(strRadName, 1);
            strMsgStyle = "vb" + strRadName;

            GenerateMessageBoxCode();
        }

        /// <summary>
        /// The three lists must be filled before the calls below, because BtnIconButton_Click and
        /// RadMsgButton_Click index into them. The click handlers are called directly since setting
        /// Checked does not raise Click.
        /// </summary>
        private void FrmMsgBoxBuilder_Load(object sender, EventArgs e)
        {
            lstIconButton.Add(btnInformation);
            lstIconButton.Add(btnCritical);
            lstIconButton.Add(btnQuestion);
            lstIconButton.Add(btnExclamation);
            lstIconButton.Add(btnNone);

            lstIcon.Add(Properties.Resources.information);
            lstIcon.Add(Properties.Resources.critical);
            lstIcon.Add(Properties.Resources.question);
            lstIcon.Add(Properties.Resources.exclamation);
            lstIcon.Add(Properties.Resources.none);

            lstMsgButton.Add(btnOKAtOKOnly);
            lstMsgButton.Add(btnOKAtOKCancel);

            lstMsgButton.Add(btnCancelAtOKCancel);
            lstMsgButton.Add(btnYesAtYesNo);
            lstMsgButton.Add(btnNoAtYesNo);
            lstMsgButton.Add(btnYesAtYesNoCancel);
            lstMsgButton.Add(btnNoAtYesNoCancel);
            lstMsgButton.Add(btnCancelAtYesNoCancel);
            lstMsgButton.Add(btnAbortAtAbortRetryIgnore);
            lstMsgButton.Add(btnRetryAtAbortRetryIgnore);
            lstMsgButton.Add(btnIgnoreAtAbortRetryIgnore);
            lstMsgButton.Add(btnRetryAtRetryCancel);
            lstMsgButton.Add(btnCancelAtRetryCancel);

            // Builds the initial input-box code for the Range type.
            RadInputButton_Click(radRange, null);
            radRange.Checked = true;
            BtnIconButton_Click(btnInformation, null);
            RadMsgButton_Click(radOKOnly, null);
            radOKOnly.Checked = true;
            strInputType = "Range";
            // CI_MessageBox is 0, the same index as the Information icon chosen above, so this
            // redraws that highlight and preview icon.
            SelectIconButton(CI_MessageBox);
        }

        /// <summary>
        /// Redraws every icon button, giving only the chosen one a 2-pixel black frame, and shows
        /// that icon in the preview; index must lie in 0..4.
        /// </summary>
        private void SelectIconButton(int index)
        {
            for ( int i = 0; i < lstIconButton.Count; i ++ )
            {
                int nGap = (i == index) ? 2 : 0;
                SetBackgroundImage(lstIconButton[i], lstIcon[i], nGap);
            }
            msgboxPreview.SetIcon(lstIcon[index]);
        }

        /// <summary>
        /// Same framing as SelectIconButton over the thirteen default-button choices, all drawn
        /// from one shared background image.
        /// </summary>
        private void SelectDefaultButton(int index)
        {
            for (int i = 0; i < lstMsgButton.Count; i ++ )
            {
                int nGap = (i == index) ? 2 : 0;
                SetBackgroundImage(lstMsgButton[i], Properties.Resources.btnBack, nGap);
            }
        }

        /// <summary>
        /// Paints a new bitmap the size of the button: black fill, then the image scaled into the
        /// rectangle inset by gap on each side. Example: a 40x30 button with gap 2 gets the image
        /// at (2,2) sized 36x26, leaving a black border; gap 0 covers the black entirely.
        /// </summary>
        private void SetBackgroundImage(Button btn, Bitmap bmp, int gap)
        {
            int nGap = gap;
            int nWidth = btn.Width;
            int nHeight = btn.Height;

            Bitmap bm = new Bitmap(nWidth, nHeight);
            Graphics graphics = Graphics.FromImage(bm);
            graphics.FillRectangle(Brushes.Black, 0, 0, nWidth, nHeight);
            graphics.DrawImage(bmp, nGap, nGap, nWidth - nGap * 2, nHeight - nGap * 2);
            btn.BackgroundImage = bm;
        }

        private void TxtMsgBoxTitle_TextChanged(object sender, EventArgs e)
        {
            msgboxPreview.SetTitle(txtMsgBoxTitle.Text);
            GenerateMessageBoxCode();
        }

        private void TxtMsgBoxText_TextChanged(object sender, EventArgs e)
        {
            msgboxPreview.SetPrompt(txtMsgBoxText.Text);
            GenerateMessageBoxCode();
        }

        private void TxtMessageBoxReturnValue_TextChanged(object sender, EventArgs e)
        {
            GenerateMessageBoxCode();
        }

        /// <summary>
        /// Turns prompt text into a VBA string expression spanning source lines. For lines Hello
        /// and World it returns PutQuote(Hello), then + vbNewLine + with a line continuation and a
        /// line break, then PutQuote(World). A blank later line adds only + vbNewLine, so empty
        /// lines become extra newlines without an empty literal. Empty input returns PutQuote of an
        /// empty string.
        /// </summary>
        private string AddCrlf(string txt)
        {
            if (txt == "") return StringUtils.PutQuote("");

            string ret = "";
            string[] lineStrs = StringUtils.GetLines(txt);
            ret = (lineStrs[0] == "") ? "" : StringUtils.PutQuote(lineStrs[0]);
            for ( int i = 1; i < lineStrs.Length; i ++)
            {
                ret += (lineStrs[i].Trim() == "") ? " + vbNewLine" : " + vbNewLine +  _" + Environment.NewLine + StringUtils.PutQuote(lineStrs[i]);
            }
            return ret;
        }

        /// <summary>
        /// Emits Dim, the MsgBox call and, for every style but vbOKOnly, a Select Case with one
        /// empty Case per button. The style argument joins icon, button set and any non-first
        /// default, e.g. vbQuestion + vbYesNo + vbDefaultButton2; with vbNone and default 1 it is
        /// just vbYesNo.
        /// </summary>
        private void GenerateMessageBoxCode()
        {
            string strAnswer = txtMessageBoxReturnValue.Text.Trim();
            // An empty variable name falls back to answer so the snippet still declares and
            // assigns a variable.
            if (strAnswer == "") strAnswer = "answer";

            strCode = "";
            int nSpace = 0;
            strCode = StringUtils.AddCode(strCode, "Dim " + strAnswer + " As Integer", nSpace, 2);
            string strType = "";
            if (strIcon != "vbNone")
            {
                strType = strIcon + " + ";
            }
            strType += strMsgStyle;
            if (nDefaultButton != 1)
            {
                strType += (" + vbDefaultButton" + nDefaultButton.ToString());
            }
            string strMsgBoxTitle = txtMsgBoxTitle.Text;
            // Double quotes are doubled, the VBA escape inside string literals, so a title
            // containing "hi" is written with ""hi"".
            strMsgBoxTitle = strMsgBoxTitle.Replace("\"", "\"\"");

            string strMsgBoxText = txtMsgBoxText.Text;
            strMsgBoxText = strMsgBoxText.Replace("\"", "\"\"");

            // When the title box is empty the title argument is left out entirely instead of
            // passing an empty string.
            string strTitle = (txtMsgBoxTitle.Text == "") ? "" : ", " + StringUtils.PutQuote(strMsgBoxTitle);
            strCode = StringUtils.AddCode(strCode, strAnswer + " = MsgBox(" + AddCrlf(strMsgBoxText) + ", " + strType + strTitle + ")", nSpace, (strMsgStyle == "vbOKOnly") ? 0 : 2);

            if (strMsgStyle != "vbOKOnly")
            {
                strCode = StringUtils.AddCode(strCode, "Select Case " + strAnswer, nSpace, 1);
                switch ( strMsgStyle )
                {
                    case "vbOKCancel":
                        // nSpace += 4 inside the first Case call indents every Case line by 4; the
                        // End Select call below subtracts it back to 0.
                        strCode = StringUtils.AddCode(strCode, "Case vbOK", nSpace += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbCancel", nSpace, 1);
                        break;
                    case "vbYesNo":
                        strCode = StringUtils.AddCode(strCode, "Case vbYes", nSpace += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbNo", nSpace, 1);
                        break;
                    case "vbYesNoCancel":
                        strCode = StringUtils.AddCode(strCode, "Case vbYes", nSpace += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbNo", nSpace, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbCancel", nSpace, 1);
                        break;
                    case "vbAbortRetryIgnore":
                        strCode = StringUtils.AddCode(strCode, "Case vbAbort", nSpace += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbRetry", nSpace, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbIgnore", nSpace, 1);
                        break;
                    case "vbRetryCancel":
                        strCode = StringUtils.AddCode(strCode, "Case vbRetry", nSpace += 4, 1);
                        strCode = StringUtils.AddCode(strCode, "Case vbCancel", nSpace, 1);
                        break;
                }
                strCode = StringUtils.AddCode(strCode, "End Select", nSpace -= 4, 0);
            }
            txtMsgBoxCode.Text = strCode;
        }

        /// <summary>
        /// Maps the chosen input type to a VBA variable type and the Application.InputBox Type code
        /// (0, 1, 2, 4, 8, 16 or 64), then emits Dim, a comment naming the type, and the call.
        /// Range uses Set because the result is an object, and is preceded by a ScreenUpdating line
        /// carrying a note from the resources.
        /// </summary>
        private void GenerateInputBoxCode()
        {
            string strAnswer = txtInputBoxReturnValue.Text.Trim();
            string strType = "";
            // strTypeVar starts at 8 and strType empty; each of the seven known input types
            // overwrites both.
            string strTypeVar = "8";

            strCode = "";
            int nSpace = 0;
            switch (strInputType)
            {
                case "Formula":
                    strType = "Variant";
                    strTypeVar = "0";
                    break;
                case "Number":
                    strType = "Double";
                    strTypeVar = "1";
                    break;
                case "Text":
                    strType = "String";
                    strTypeVar = "2";
                    break;
                case "Logical":
                    strType = "Boolean";
                    strTypeVar = "4";
                    break;
                case "Range":
                    strType = "Range";
                    strTypeVar = "8";
                    strCode = "Application.ScreenUpdating = True ' " + Properties.Resources.required_to_select_cell + "\r\n";
                    break;
                case "Error":
                    strType = "Variant";
                    strTypeVar = "16";
                    break;
                case "Array":
                    strType = "Variant";
                    strTypeVar = "64";
                    break;
            }
            // The fallback name is applied after the switch, so the Range prefix line stays ahead
            // of the Dim line.
            if (strAnswer == "") strAnswer = "answer";
            strCode = StringUtils.AddCode(strCode, "Dim " + strAnswer + " As " + strType, nSpace, 2);
            switch (strInputType)
            {
                case "Formula":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Formula", nSpace, 1);
                    break;
                case "Number":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Number", nSpace, 1);
                    break;
                case "Text":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Text(String)", nSpace, 1);
                    break;
                case "Logical":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Logical value(True or False)", nSpace, 1);
                    break;
                case "Range":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Cell reference, as a Range object", nSpace, 1);
                    break;
                case "Error":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Error value, such as #N/A", nSpace, 1);
                    break;
                case "Array":
                    strCode = StringUtils.AddCode(strCode, "' Type:" + strTypeVar + " - Array of values", nSpace, 1);
                    break;
            }

            string strInputBoxTitle = txtInputBoxTitle.Text;
            strInputBoxTitle = strInputBoxTitle.Replace("\"", "\"\"");

            string strInputBoxText = txtInputBoxText.Text;
            strInputBoxText = strInputBoxText.Replace("\"", "\"\"");
            // An empty title or default still emits an empty string literal, so the arguments stay
            // in the order prompt, title, default before the named Type:=N.
            string strTitle = (txtInputBoxTitle.Text == "") ? ", \"\"" : ", " + StringUtils.PutQuote(strInputBoxTitle);
            string strDefault = (txtDefaultValue.Text.Trim() == "") ? ", \"\"" : ", " + StringUtils.PutQuote(txtDefaultValue.Text);

            strCode = StringUtils.AddCode(strCode, ((strInputType == "Range") ? "Set " : "") + strAnswer + " = Application.InputBox(" + AddCrlf(strInputBoxText) + strTitle + strDefault + ", Type:=" + strTypeVar + ")", nSpace, 1);

            txtInputBoxCode.Text = strCode;
        }

        /// <summary>
        /// Emits a With Application.FileDialog block: title, a button name for the folder and
        /// SaveAs types, the initial path, the multi-select flag, filters, .Show and the first
        /// selected item stored in FilePath. It also sets the preview's button caption, so the
        /// preview follows the same type rules.
        /// </summary>
        private void GenerateFileDialogBoxCode()
        {
            strCode = "";
            string strTitle = txtFileDialogBoxTitle.Text.Trim();
            Enum_FileDialogBox_Type type = (Enum_FileDialogBox_Type)cbxFileDialogBoxType.SelectedIndex;
            // Falls back to the file picker when the index matches none of the four cases, such as
            // -1 with nothing selected.
            string strType = "msoFileDialogFilePicker";
            switch ( type )
            {
                case Enum_FileDialogBox_Type.FilePicker:
                    strType = "msoFileDialogFilePicker";
                    break;
                case Enum_FileDialogBox_Type.FolderPicker:
                    strType = "msoFileDialogFolderPicker";
                    break;
                case Enum_FileDialogBox_Type.OpenFiles:
                    strType = "msoFileDialogOpen";
                    break;
                case Enum_FileDialogBox_Type.SaveAs:
                    strType = "msoFileDialogSaveAs";
                    break;
            }

            string strFolder = txtInitialFolder.Text.Trim();
            // Folder and file are joined with a backslash; the folder-picker type uses only the
            // folder.
            string strFile = strFolder + "\\" + txtInitialFile.Text.Trim();

            bool bMulti = chkAllowMultipleSelections2.Checked;

            int nSpace = 0;
            strCode = StringUtils.AddCode(strCode, "Dim FilePath As String", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, string.Format("With Application.FileDialog({0})", strType), nSpace, 1);

            strCode = StringUtils.AddCode(strCode, string.Format(".Title = \"{0}\"", strTitle), nSpace += 4, 1);

            // Only folder pickers and SaveAs get a .ButtonName line; the preview shows Open or
            // Save when the name is blank.
            if ( type == Enum_FileDialogBox_Type.FolderPicker || type == Enum_FileDialogBox_Type.SaveAs )
            {
                string strBtnName = txtButtonName.Text.Trim();
                strCode = StringUtils.AddCode(strCode, ".ButtonName = \"" + strBtnName + "\"", nSpace, 1);
                if ( strBtnName == "" )
                {
                    if (type == Enum_FileDialogBox_Type.FolderPicker)
                    {
                        fileDialogBoxPreview.SetButtonName("Open");
                    }
                    else
                    {
                        fileDialogBoxPreview.SetButtonName("Save");
                    }
                }
                else
                {
                    fileDialogBoxPreview.SetButtonName(strBtnName);
                }
            }
            else
            {
                fileDialogBoxPreview.SetButtonName("Open");
            }

            if ( strFolder != "" )
            {
                if ( type ==  Enum_FileDialogBox_Type.FolderPicker)
                {
                    strCode = StringUtils.AddCode(strCode, string.Format(".InitialFileName = \"{0}\"", strFolder), nSpace, 1);
                }
                else
                {
                    if ( strFile == "" )
                    {
                        strCode = StringUtils.AddCode(strCode, string.Format(".InitialFileName = \"{0}\"", strFolder), nSpace, 1);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, string.Format(".InitialFileName = \"{0}\"", strFile), nSpace, 1);
                    }
                }
            }

            // Follows the enabled state, not the tick, so SaveAs never gets an .AllowMultiSelect
            // line.
            if (chkAllowMultipleSelections2.Enabled )
                strCode = StringUtils.AddCode(strCode, string.Format(".AllowMultiSelect = {0}", bMulti ? "True" : "False"), nSpace, 1);

            // Entries have the form Name (criteria) as built by BtnAddFilter_Click. The trailing )
            // is dropped and the text split at the first space-paren: Images (*.png;*.jpg) gives
            // name Images and criteria *.png;*.jpg.
            if (gbxFilter.Enabled && lstFilter.Items.Count > 0)
            {
                foreach( string item in lstFilter.Items )
                {
                    string strItem = item.Substring(0, item.Length - 1);
                    int nIndex = strItem.IndexOf(" (");
                    string strName = strItem.Substring(0, nIndex);
                    string strCriteria = strItem.Substring(nIndex + 2);
                    strCode = StringUtils.AddCode(strCode, string.Format(".Filters.Add \"{0}\", \"{1}\"", strName, strCriteria), nSpace, 1);
                }
            }
            // Only the first selected item is stored in FilePath, whatever the multi-select
            // setting.
            strCode = StringUtils.AddCode(strCode, ".Show", nSpace, 2);
            strCode = StringUtils.AddCode(strCode, "If .SelectedItems.Count > 0 Then", nSpace, 1);
            strCode = StringUtils.AddCode(strCode, "FilePath = .SelectedItems(1)", nSpace += 4, 1);
            strCode = StringUtils.AddCode(strCode, "End If", nSpace -= 4, 1);
            strCode = StringUtils.AddCode(strCode, "End With", nSpace -= 4, 1);

            txtFileDialogBoxCode.Text = strCode;
        }

        /// <summary>
        /// Sets the flag before Close so FormClosing lets the close through instead of hiding.
        /// </summary>
        public void ForceClose()
        {
            this.bForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Any close other than ForceClose, including the title-bar button and BtnClose_Click, only
        /// hides the form and keeps its state for the next ShowModeless.
        /// </summary>
        private void FrmMsgBoxBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bForceClose == false)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the shared strCode, which TabMain_SelectedIndexChanged keeps equal to the visible
        /// code tab.
        /// </summary>
        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(strCode);
            this.bInsert = false;
        }

        /// <summary>
        /// On the select-box tab the current source mode picks which connect method builds the
        /// UserForm, each given the matching default item and exclusion list; on the code tabs it
        /// raises bInsert and hands the pane back to connect.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedIndex == CI_SelectBox)
            {
                string strTitle = txtSelectBoxTitle.Text;
                string strPrompt = txtSelectBoxText.Text;
                string strFormName = txtUserFormName.Text;
                bool bMultipleSelections = chkAllowMultipleSelections1.Checked;
                string strDefaultValue = "";
                if ( optFromRange.Checked )
                {
                    string strWorksheet = cbxWorksheet0.Text;
                    string strRange = txtRange.Text;
                    strDefaultValue = cbxDefault0.Text;
                    connect.CreateUserFormForSelectBoxFromRange(strFormName, strTitle, strPrompt, bMultipleSelections, strWorksheet, strRange, strDefaultValue, lstExcludeRange);
                }
                else if ( optCommaSeparatedList.Checked )
                {
                    string strCommaSepList = txtCommaSeparatedList.Text;
                    strDefaultValue = cbxDefault1.Text;
                    connect.CreateUserFormForSelectBoxFromCommaSeparatedList(strFormName, strTitle, strPrompt, bMultipleSelections, strCommaSepList, strDefaultValue);
                }
                else if (optListWorksheets.Checked)
                {
                    int nAction = cbxActionForWorksheet.SelectedIndex;
                    // The action index is cast to Enum_Actions_Sheet_ForSelectBox, so the combo
                    // order must follow that enum; its VBA is built with an indent of 12.
                    string strCodeForAction = GetCodeForSheetAction((Enum_Actions_Sheet_ForSelectBox)nAction, 12);
                    strDefaultValue = cbxDefaultWorksheet.Text;
                    connect.CreateUserFormForSelectBoxFromWorksheets(strFormName, strTitle, strPrompt, bMultipleSelections, (Enum_Actions_Sheet_ForSelectBox)nAction, strCodeForAction, strDefaultValue, lstExcludeSheet);
                }
                else if (optListNameRanges.Checked)
                {
                    int nActionForNamedRange = cbxActionForNamedRange.SelectedIndex;
                    strDefaultValue = cbxDefaultNamedRange.Text;
                    connect.CreateUserFormForSelectBoxFromNamedRanges(strFormName, strTitle, strPrompt, bMultipleSelections, nActionForNamedRange, strDefaultValue, lstExcludeNamedRange);
                }
                this.Visible = false;
            }
            else
            {
                bInsert = true;

                if (this.connect != null) this.connect.DlgMsgboxBuilderDone(this.pane);
            }
        }

        /// <summary>
        /// Returns VBA lines acting on a worksheet variable named ws, indented by ns; DoNothing
        /// returns an empty string. Delete wraps ws.Delete in DisplayAlerts False and True so no
        /// confirmation appears, and the save-and-send actions pass SaveSheet's result as the last
        /// argument of Send_Email, continued over three lines.
        /// </summary>
        private string GetCodeForSheetAction(Enum_Actions_Sheet_ForSelectBox action, int ns)
        {
            string strCode = "";
            switch (action)
            {
                case Enum_Actions_Sheet_ForSelectBox.DoNothing:
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Delete:
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "ws.Delete", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = True", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Hide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = False", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Unhide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = True", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.VeryHidden:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = xlVeryHidden", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Protect:
                    strCode = StringUtils.AddCode(strCode, "ws.Protect", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Unprotect:
                    strCode = StringUtils.AddCode(strCode, "ws.Unprotect", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
                    strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
                    strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".pdf\"))", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                    strCode = StringUtils.AddCode(strCode, "Call SaveSheet(ws, ActiveWorkbook.Path, \".xlsx\")", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                    strCode = StringUtils.AddCode(strCode, "Call Send_Email(\"ToRecipient@test.com\", \"CCRecipient@test.com\", \"BCCRecipient@test.com\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    SaveSheet(ws, ActiveWorkbook.Path,  \".xlsx\"))", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.FreezePanes:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = True", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.UnFreezePanes:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = False", ns, 0);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Open:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns, 0);
                    break;
            }
            return strCode;
        }

        /// <summary>
        /// Close here becomes a hide through FormClosing.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.bInsert = false;
            this.Close();
        }

        /// <summary>
        /// Each input-box edit updates the preview and regenerates the whole snippet from every
        /// field.
        /// </summary>
        private void TxtInputBoxTitle_TextChanged(object sender, EventArgs e)
        {
            inputboxPreview.SetTitle(txtInputBoxTitle.Text);
            GenerateInputBoxCode();
        }

        private void TxtInputBoxText_TextChanged(object sender, EventArgs e)
        {
            inputboxPreview.SetPrompt(txtInputBoxText.Text);
            GenerateInputBoxCode();
        }

        private void TxtDefaultValue_TextChanged(object sender, EventArgs e)
        {
            inputboxPreview.SetDefaultValue(txtDefaultValue.Text);
            GenerateInputBoxCode();
        }

        /// <summary>
        /// Strips the rad prefix: radNumber sets strInputType to Number.
        /// </summary>
        private void RadInputButton_Click(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;
            string strRadName = rdb.Name.Substring(3);
            this.strInputType = strRadName;
            GenerateInputBoxCode();
        }

        private void TxtInputBoxReturnValue_TextChanged(object sender, EventArgs e)
        {
            GenerateInputBoxCode();
        }

        /// <summary>
        /// Keeps strCode equal to the visible code tab so Copy and GeneratedCode match it; the
        /// select-box tab has no snippet, leaves strCode as it was and hides Copy. CodeBeautify
        /// runs on the shown code view.
        /// </summary>
        private void TabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = tabMain.SelectedIndex;
            btnCopy.Visible = (nIndex != CI_SelectBox);
            switch ( nIndex )
            {
                case CI_MessageBox:
                    strCode = txtMsgBoxCode.Text;
                    txtMsgBoxCode.CodeBeautify();
                    break;
                case CI_InputBox:
                    strCode = txtInputBoxCode.Text;
                    txtInputBoxCode.CodeBeautify();
                    break;
                case CI_FileBox:
                    strCode = txtFileDialogBoxCode.Text;
                    txtFileDialogBoxCode.CodeBeautify();
                    break;
            }
            InitCursor(nIndex);
        }

        /// <summary>
        /// The select-box fields only drive the preview; no code is generated for this tab.
        /// </summary>
        private void TxtSelectBoxTitle_TextChanged(object sender, EventArgs e)
        {
            selectboxPreview.SetTitle(txtSelectBoxTitle.Text);
        }

        private void TxtSelectBoxText_TextChanged(object sender, EventArgs e)
        {
            selectboxPreview.SetPrompt(txtSelectBoxText.Text);
        }

        /// <summary>
        /// Feeds the preview the current mode's source combo plus that mode's exclusions; the comma
        /// list has no exclusions, so it passes null.
        /// </summary>
        private void SetListToPreview()
        {
            if (nSelectBoxIndex == CI_FromRange)
            {
                selectboxPreview.SetList(cbxDefault0, lstExcludeRange);
            }
            else if (nSelectBoxIndex == CI_SepList)
            {
                selectboxPreview.SetList(cbxDefault1, null);
            }
            else if (nSelectBoxIndex == CI_Worksheets)
            {
                selectboxPreview.SetList(cbxDefaultWorksheet, lstExcludeSheet);
            }
            else if (nSelectBoxIndex == CI_NamedRange)
            {
                selectboxPreview.SetList(cbxDefaultNamedRange, lstExcludeNamedRange);
            }
        }

        /// <summary>
        /// Runs both for the radio losing its check and the one gaining it, and reads only the
        /// current Checked states, so both calls reach the same result. Each mode shows its
        /// tabOptions page, enables exclusion except for the comma list, and rebuilds the two
        /// exclusion listboxes.
        /// </summary>
        private void OptTypes_CheckedChanged(object sender, EventArgs e)
        {
            if ( optFromRange.Checked )
            {
                tabOptions.SelectedIndex = 0;
                chkExcludeList.Enabled = true;
                nSelectBoxIndex = CI_FromRange;
                SetListToExclude(cbxDefault0, CI_FromRange);
            }
            else if ( optCommaSeparatedList.Checked )
            {
                tabOptions.SelectedIndex = 1;
                chkExcludeList.Enabled = false;
                nSelectBoxIndex = CI_SepList;
            }
            else if ( optListWorksheets.Checked )
            {
                tabOptions.SelectedIndex = 2;
                chkExcludeList.Enabled = true;
                nSelectBoxIndex = CI_Worksheets;
                SetListToExclude(cbxDefaultWorksheet, CI_Worksheets);
            }
            else if ( optListNameRanges.Checked )
            {
                tabOptions.SelectedIndex = 3;
                chkExcludeList.Enabled = true;
                nSelectBoxIndex = CI_NamedRange;
                SetListToExclude(cbxDefaultNamedRange, CI_NamedRange);
            }

            SetListToPreview();
            if ( !optCommaSeparatedList.Checked || !chkExcludeList.Enabled)
                ChkExcludeList_CheckedChanged(null, null);
        }

        /// <summary>
        /// Splits the combo's items between the available listbox and the excluded listbox. First
        /// it prunes stored exclusions no longer in the combo, then drops excluded items from the
        /// available list; both loops run backwards so RemoveAt skips nothing. Example: items A, B,
        /// C with exclusions B, X leave exclusion B and available A, C. The pruning edits the field
        /// list itself.
        /// </summary>
        private void SetListToExclude(ComboBox cbx, int idx = 0)
        {
            lstSelectBox.Items.Clear();
            lstExcludeList.Items.Clear();
            List<string> lstItems = new List<string>();
            foreach (string str in cbx.Items)
            {
                lstItems.Add(str);
            }
            List<string> lstExcludeItems = null;
            if (idx == CI_FromRange )
            {
                lstExcludeItems = lstExcludeRange;
            }
            else if ( idx == CI_Worksheets)
            {
                lstExcludeItems = lstExcludeSheet;
            }
            else if (idx == CI_NamedRange)
            {
                lstExcludeItems = lstExcludeNamedRange;
            }

            for ( int i = lstExcludeItems.Count - 1; i >= 0; i --)
            {
                string strItem = lstExcludeItems[i];
                if (lstItems.Contains(strItem) == false)
                    lstExcludeItems.RemoveAt(i);
            }

            for (int i = lstItems.Count - 1; i >= 0; i--)
            {
                string strItem = lstItems[i];
                if (lstExcludeItems.Contains(strItem))
                    lstItems.RemoveAt(i);
            }
            lstSelectBox.Items.AddRange(lstItems.ToArray());
            lstExcludeList.Items.AddRange(lstExcludeItems.ToArray());
        }

        /// <summary>
        /// Hides the form while the user picks a range in the host, then shows the picked sheet and
        /// $-free address; a null result leaves both fields unchanged. The form becomes visible
        /// again in either case.
        /// </summary>
        private void BtnSelectRange_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            string strPrevSheet = cbxWorksheet0.Text;
            string strPrevRange = txtRange.Text.Trim();
            Microsoft.Office.Interop.Excel.Range rng = connect.SelectRange(workbook, strPrevSheet, rngSelection);
            if (rng != null)
            {
                string strAddress = rng.get_AddressLocal(ReferenceStyle: Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1);
                string strPrevAddress = (rngSelection == null) ? "" : rngSelection.get_AddressLocal(ReferenceStyle: Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1);
                rngSelection = rng;
                Microsoft.Office.Interop.Excel.Worksheet ws = rngSelection.Parent;
                cbxWorksheet0.Text = ws.Name;
                txtRange.Text = strAddress.Replace("$", "");
            }
            this.Visible = true;
        }

        private void CbxWorksheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckRange();
        }

        private void TxtRange_TextChanged(object sender, EventArgs e)
        {
            CheckRange();
        }

        /// <summary>
        /// A range or cell address in the text box replaces rngSelection, looked up on the named
        /// sheet or on the active sheet when no sheet is chosen; other text keeps the old range.
        /// The default combo is then refilled with each cell's value as text, empty for empty
        /// cells, and the exclusion lists rebuilt.
        /// </summary>
        private void CheckRange()
        {
            string strPrevSheet = cbxWorksheet0.Text;
            string strPrevRange = txtRange.Text.Trim();
            if ( (StringUtils.IsRange(strPrevRange) || StringUtils.IsCell(strPrevRange) ))
            {
                Microsoft.Office.Interop.Excel.Worksheet ws = (strPrevSheet == "") ? workbook.ActiveSheet : workbook.Worksheets[strPrevSheet];
                Microsoft.Office.Interop.Excel.Range rng = ws.Range[strPrevRange, Type.Missing];
                rngSelection = rng;
            }

            if (rngSelection != null)
            {
                string strText = cbxDefault0.Text;
                cbxDefault0.Items.Clear();
                foreach (Microsoft.Office.Interop.Excel.Range cell in rngSelection)
                {
                    string strVal = (cell.Value != null) ? Convert.ToString(cell.Value) : "";
                    cbxDefault0.Items.Add(strVal);
                }
                // Writes the previous default back after the refill so an existing choice
                // survives.
                cbxDefault0.Text = strText;

                RefreshExcludeList();
            }
        }

        /// <summary>
        /// Rebuilds the default-item choices from the whole text on every edit, after
        /// StringUtils.RemoveLineBreaks and StringUtils.SplitByComma, keeping the previous choice
        /// text, then updates the preview.
        /// </summary>
        private void TxtCommaSeparatedList_TextChanged(object sender, EventArgs e)
        {
            string strRange = txtCommaSeparatedList.Text;
            strRange = StringUtils.RemoveLineBreaks(strRange);
            string[] strItems = StringUtils.SplitByComma(strRange);
            string strText = cbxDefault1.Text;
            cbxDefault1.Items.Clear();
            cbxDefault1.Items.AddRange(strItems);
            cbxDefault1.Text = strText;

            SetListToPreview();
        }

        private void CbxDefault_SelectedValueChanged(object sender, EventArgs e)
        {
            SetListToPreview();
        }

        /// <summary>
        /// Colours the name red when it matches an existing component or fails
        /// StringUtils.IsValidControlName, and black otherwise.
        /// </summary>
        private void TxtUserFormName_TextChanged(object sender, EventArgs e)
        {
            string strFormName = txtUserFormName.Text.Trim();
            if ( lstComponent.Contains(strFormName) )
            {
                txtUserFormName.ForeColor = Color.Red;
            }
            else if ( StringUtils.IsValidControlName(strFormName) )
            {
                txtUserFormName.ForeColor = Color.Black;
            }
            else
            {
                txtUserFormName.ForeColor = Color.Red;
            }
        }

        private void TxtFileDialogBoxTitle_TextChanged(object sender, EventArgs e)
        {
            fileDialogBoxPreview.SetTitle(txtFileDialogBoxTitle.Text.Trim());
            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// Applies the per-type rules: the folder picker has no initial file, filters exist only
        /// for the file-picker and open types, a button name only for folder and SaveAs, and
        /// multi-select is off for SaveAs. ChkAddFilter_CheckedChanged then recomputes gbxFilter,
        /// so filters need both an allowed type and the tick.
        /// </summary>
        private void CbxFileDialogBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Enum_FileDialogBox_Type type = (Enum_FileDialogBox_Type)cbxFileDialogBoxType.SelectedIndex;
            fileDialogBoxPreview.SetDialogBoxType(type);

            bool bFolder = (type == Enum_FileDialogBox_Type.FolderPicker);
            bool bSaveAs = (type == Enum_FileDialogBox_Type.SaveAs);

            lblInitialFile.Enabled = txtInitialFile.Enabled = !bFolder;
            chkAddFilter.Enabled = gbxFilter.Enabled = (!bFolder && !bSaveAs);
            lblButtonName.Enabled = txtButtonName.Enabled = (bFolder || bSaveAs);
            ChkAddFilter_CheckedChanged(null, null);

            chkAllowMultipleSelections2.Enabled = ( type != Enum_FileDialogBox_Type.SaveAs);

            GenerateFileDialogBoxCode();
        }

        private void TxtInitialFolder_TextChanged(object sender, EventArgs e)
        {
            fileDialogBoxPreview.SetFolderName(txtInitialFolder.Text.Trim());
            GenerateFileDialogBoxCode();
        }

        private void TxtInitialFile_TextChanged(object sender, EventArgs e)
        {
            fileDialogBoxPreview.SetFileName(txtInitialFile.Text.Trim());
            GenerateFileDialogBoxCode();
        }

        private void ChkAllowMultipleSelections2_CheckedChanged(object sender, EventArgs e)
        {
            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// When an initial file is allowed, a file dialog fills both boxes from one path via
        /// Path.GetDirectoryName and Path.GetFileName; for the folder picker only a folder is
        /// chosen.
        /// </summary>
        private void BtnSelectInitialFolder_Click(object sender, EventArgs e)
        {
            if (txtInitialFile.Enabled)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string strFullPath = openFileDialog.FileName;
                    txtInitialFolder.Text = System.IO.Path.GetDirectoryName(strFullPath);
                    txtInitialFile.Text = System.IO.Path.GetFileName(strFullPath);
                }
            }
            else
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    if ( fbd.ShowDialog() == DialogResult.OK )
                    {
                        txtInitialFolder.Text = fbd.SelectedPath;
                    }
                }
            }
        }

        /// <summary>
        /// Filters are editable only while the tick box is both enabled for the file type and
        /// ticked.
        /// </summary>
        private void ChkAddFilter_CheckedChanged(object sender, EventArgs e)
        {
            gbxFilter.Enabled = chkAddFilter.Enabled && chkAddFilter.Checked;
        }

        /// <summary>
        /// Shared by the name and criteria boxes: Add is enabled only for non-blank criteria, and
        /// the name may stay blank.
        /// </summary>
        private void TxtFilter_TextChanged(object sender, EventArgs e)
        {
            string strFilterCriteria = txtFilterCriteria.Text.Trim();
            btnAddFilter.Enabled = (strFilterCriteria != "");
        }

        private void LstFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemoveFilter.Enabled = (lstFilter.SelectedIndex == -1) ? false : true;
        }

        /// <summary>
        /// Stores entries as Name (criteria), the format GenerateFileDialogBoxCode parses back; a
        /// blank name reuses the criteria, so *.csv alone becomes *.csv (*.csv).
        /// </summary>
        private void BtnAddFilter_Click(object sender, EventArgs e)
        {
            string strFilterName = txtFilterName.Text.Trim();
            string strFilterCriteria = txtFilterCriteria.Text.Trim();
            if (strFilterName == "")
                strFilterName = strFilterCriteria;
            string strFilter = string.Format("{0} ({1})", strFilterName, strFilterCriteria);
            lstFilter.Items.Add(strFilter);
            fileDialogBoxPreview.SetFilters(lstFilter);

            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// Remove is enabled only with a selection, so SelectedIndex is valid here; clearing the
        /// selection afterwards disables the button again through LstFilter_SelectedIndexChanged.
        /// </summary>
        private void BtnRemoveFilter_Click(object sender, EventArgs e)
        {
            lstFilter.Items.RemoveAt(lstFilter.SelectedIndex);
            fileDialogBoxPreview.SetFilters(lstFilter);
            lstFilter.SelectedIndex = -1;

            GenerateFileDialogBoxCode();
        }

        private void TxtButtonName_TextChanged(object sender, EventArgs e)
        {
            GenerateFileDialogBoxCode();
        }

        /// <summary>
        /// Exclusion is usable only when the tick box is enabled for the mode and ticked; otherwise
        /// the group is hidden and the arrow images switch to their disabled versions. The lists
        /// are rebuilt either way.
        /// </summary>
        private void ChkExcludeList_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnabled = chkExcludeList.Enabled && chkExcludeList.Checked;
            gbxExcludeList.Enabled = bEnabled;
            foreach ( Control control in gbxExcludeList.Controls)
            {
                control.Enabled = bEnabled;
            }
            gbxExcludeList.Visible = bEnabled;
            if ( bEnabled )
            {
                btnUp.BackgroundImage = Properties.Resources.up_arrow;
                btnDown.BackgroundImage = Properties.Resources.down_arrow;
            }
            else
            {
                btnUp.BackgroundImage = Properties.Resources.up_arrow_disable;
                btnDown.BackgroundImage = Properties.Resources.down_arrow_disable;
            }
            RefreshExcludeList();
        }

        /// <summary>
        /// Moves selected available items into the exclusion listbox; RefreshExcludeList then
        /// rebuilds the available side from the source combo, so they disappear there.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            foreach( string strItem in lstSelectBox.SelectedItems )
            {
                lstExcludeList.Items.Add(strItem);
            }
            lstSelectBox.SelectedItems.Clear();

            RefreshExcludeList();
        }

        /// <summary>
        /// Removes selected exclusions, walking backwards so each removal does not shift the items
        /// still to visit; RefreshExcludeList puts them back on the available side.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            for ( int i = lstExcludeList.SelectedItems.Count - 1; i >= 0; i -- )
            {
                string strItem = lstExcludeList.SelectedItems[i].ToString();
                       
                lstExcludeList.Items.Remove(strItem);
            }
            lstExcludeList.SelectedItems.Clear();

            RefreshExcludeList();
        }

        /// <summary>
        /// Makes the exclusion listbox the source of truth: its items become the current mode's
        /// exclusion list as a new List, and the available listbox is rebuilt as the mode's combo
        /// items minus those exclusions, in combo order. The comma-separated mode has no combo
        /// here, so its available list ends up empty.
        /// </summary>
        private void RefreshExcludeList()
        {
            List<string> lstItems = new List<string>();
            foreach (string str in lstExcludeList.Items)
            {
                lstItems.Add(str);
            }

            lstExcludeRange.Clear();
            ComboBox cbx = null;
            if (nSelectBoxIndex == CI_FromRange)
            {
                lstExcludeRange = lstItems;
                cbx = cbxDefault0;
            }
            else if (nSelectBoxIndex == CI_Worksheets)
            {
                lstExcludeSheet = lstItems;
                cbx = cbxDefaultWorksheet;
            }
            else if (nSelectBoxIndex == CI_NamedRange)
            {
                lstExcludeNamedRange = lstItems;
                cbx = cbxDefaultNamedRange;
            }
            lstSelectBox.Items.Clear();
            List<string> lstItems2 = new List<string>();
            if ( cbx != null )
            {
                foreach (string str in cbx.Items)
                {
                    lstItems2.Add(str);
                }
            }

            for (int i = lstItems2.Count - 1; i >= 0; i--)
            {
                string strItem = lstItems2[i];
                if (lstItems.Contains(strItem))
                {
                    lstItems2.RemoveAt(i);
                }
            }
            lstSelectBox.Items.AddRange(lstItems2.ToArray());

            SetListToPreview();
        }

        /// <summary>
        /// Swallows Enter so no line break is typed into the comma list; breaks arriving by other
        /// means pass through RemoveLineBreaks in the text handler.
        /// </summary>
        private void TxtCommaSeparatedList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ( e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void MsgboxPreview_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens this builder's help page through Helper.
        /// </summary>
        private void FrmMsgBoxBuilder_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Help_MsgBuilder);
        }

        /// <summary>
        /// Saves the position on every move; before the first ShowModeless connect is null and
        /// nothing is saved.
        /// </summary>
        private void FrmMsgBoxBuilder_Move(object sender, EventArgs e)
        {
            connect?.SaveFormLocation(this);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies resources and wires events. Message-style and input-type
        /// radios use Click rather than CheckedChanged, so setting their Checked in code
        /// regenerates nothing; the select-box source radios use CheckedChanged. The tabMain and
        /// tabOptions pages are added in the order the CI_ constants assume.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsgBoxBuilder));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExclamation = new System.Windows.Forms.Button();
            this.btnQuestion = new System.Windows.Forms.Button();
            this.btnCritical = new System.Windows.Forms.Button();
            this.btnInformation = new System.Windows.Forms.Button();
            this.btnNone = new System.Windows.Forms.Button();
            this.radRetryCancel = new System.Windows.Forms.RadioButton();
            this.radAbortRetryIgnore = new System.Windows.Forms.RadioButton();
            this.radYesNoCancel = new System.Windows.Forms.RadioButton();
            this.radYesNo = new System.Windows.Forms.RadioButton();
            this.radOKCancel = new System.Windows.Forms.RadioButton();
            this.radOKOnly = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancelAtRetryCancel = new System.Windows.Forms.Button();
            this.btnRetryAtRetryCancel = new System.Windows.Forms.Button();
            this.btnIgnoreAtAbortRetryIgnore = new System.Windows.Forms.Button();
            this.btnRetryAtAbortRetryIgnore = new System.Windows.Forms.Button();
            this.btnAbortAtAbortRetryIgnore = new System.Windows.Forms.Button();
            this.btnCancelAtYesNoCancel = new System.Windows.Forms.Button();
            this.btnNoAtYesNoCancel = new System.Windows.Forms.Button();
            this.btnYesAtYesNoCancel = new System.Windows.Forms.Button();
            this.btnNoAtYesNo = new System.Windows.Forms.Button();
            this.btnYesAtYesNo = new System.Windows.Forms.Button();
            this.btnCancelAtOKCancel = new System.Windows.Forms.Button();
            this.btnOKAtOKCancel = new System.Windows.Forms.Button();
            this.btnOKAtOKOnly = new System.Windows.Forms.Button();
            this.txtMsgBoxText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMsgBoxTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.msgboxPreview = new MsgBoxPreview();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpMessageBox = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMessageBoxReturnValue = new System.Windows.Forms.TextBox();
            this.txtMsgBoxCode = new ValneTec.UserCtrl.CodeTextBox();
            this.tpInputBox = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDefaultValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInputBoxReturnValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtInputBoxTitle = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtInputBoxText = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radArray = new System.Windows.Forms.RadioButton();
            this.radError = new System.Windows.Forms.RadioButton();
            this.radRange = new System.Windows.Forms.RadioButton();
            this.radLogical = new System.Windows.Forms.RadioButton();
            this.radText = new System.Windows.Forms.RadioButton();
            this.radNumber = new System.Windows.Forms.RadioButton();
            this.radFormula = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.inputboxPreview = new InputBoxPreview();
            this.txtInputBoxCode = new ValneTec.UserCtrl.CodeTextBox();
            this.tpSelectBox = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.optListNameRanges = new System.Windows.Forms.RadioButton();
            this.optListWorksheets = new System.Windows.Forms.RadioButton();
            this.optCommaSeparatedList = new System.Windows.Forms.RadioButton();
            this.optFromRange = new System.Windows.Forms.RadioButton();
            this.gbxExcludeList = new System.Windows.Forms.GroupBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lstExcludeList = new System.Windows.Forms.ListBox();
            this.lblExcludeList = new System.Windows.Forms.Label();
            this.lstSelectBox = new System.Windows.Forms.ListBox();
            this.lblSelectBox = new System.Windows.Forms.Label();
            this.chkExcludeList = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtUserFormName = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tpFromRange = new System.Windows.Forms.TabPage();
            this.cbxDefault0 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxWorksheet0 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSelectRange = new System.Windows.Forms.Button();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.tpCommaSeparatedList = new System.Windows.Forms.TabPage();
            this.cbxDefault1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCommaSeparatedList = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tpListWorksheets = new System.Windows.Forms.TabPage();
            this.cbxActionForWorksheet = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbxDefaultWorksheet = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tpListNamedRanges = new System.Windows.Forms.TabPage();
            this.cbxActionForNamedRange = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxDefaultNamedRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkAllowMultipleSelections1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSelectBoxTitle = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSelectBoxText = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.selectboxPreview = new ValneTec.UserCtrl.SelectBoxPreview();
            this.tpFileDialogBox = new System.Windows.Forms.TabPage();
            this.lblButtonName = new System.Windows.Forms.Label();
            this.txtButtonName = new System.Windows.Forms.TextBox();
            this.lblInitialFile = new System.Windows.Forms.Label();
            this.txtInitialFile = new System.Windows.Forms.TextBox();
            this.btnSelectInitialFolder = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.txtInitialFolder = new System.Windows.Forms.TextBox();
            this.cbxFileDialogBoxType = new System.Windows.Forms.ComboBox();
            this.txtFileDialogBoxTitle = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.gbxFilter = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnRemoveFilter = new System.Windows.Forms.Button();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.txtFilterCriteria = new System.Windows.Forms.TextBox();
            this.lstFilter = new System.Windows.Forms.ListBox();
            this.label23 = new System.Windows.Forms.Label();
            this.chkAddFilter = new System.Windows.Forms.CheckBox();
            this.chkAllowMultipleSelections2 = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.fileDialogBoxPreview = new ValneTec.UserCtrl.FileDialogBoxPreview();
            this.txtFileDialogBoxCode = new ValneTec.UserCtrl.CodeTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpMessageBox.SuspendLayout();
            this.tpInputBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tpSelectBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gbxExcludeList.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tpFromRange.SuspendLayout();
            this.tpCommaSeparatedList.SuspendLayout();
            this.tpListWorksheets.SuspendLayout();
            this.tpListNamedRanges.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tpFileDialogBox.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.gbxFilter.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExclamation);
            this.groupBox1.Controls.Add(this.btnQuestion);
            this.groupBox1.Controls.Add(this.btnCritical);
            this.groupBox1.Controls.Add(this.btnInformation);
            this.groupBox1.Controls.Add(this.btnNone);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnExclamation
            // 
            resources.ApplyResources(this.btnExclamation, "btnExclamation");
            this.btnExclamation.Name = "btnExclamation";
            this.btnExclamation.UseVisualStyleBackColor = true;
            this.btnExclamation.Click += new System.EventHandler(this.BtnIconButton_Click);
            // 
            // btnQuestion
            // 
            resources.ApplyResources(this.btnQuestion, "btnQuestion");
            this.btnQuestion.Name = "btnQuestion";
            this.btnQuestion.UseVisualStyleBackColor = true;
            this.btnQuestion.Click += new System.EventHandler(this.BtnIconButton_Click);
            // 
            // btnCritical
            // 
            resources.ApplyResources(this.btnCritical, "btnCritical");
            this.btnCritical.Name = "btnCritical";
            this.btnCritical.UseVisualStyleBackColor = true;
            this.btnCritical.Click += new System.EventHandler(this.BtnIconButton_Click);
            // 
            // btnInformation
            // 
            resources.ApplyResources(this.btnInformation, "btnInformation");
            this.btnInformation.Name = "btnInformation";
            this.btnInformation.UseVisualStyleBackColor = true;
            this.btnInformation.Click += new System.EventHandler(this.BtnIconButton_Click);
            // 
            // btnNone
            // 
            resources.ApplyResources(this.btnNone, "btnNone");
            this.btnNone.Name = "btnNone";
            this.btnNone.UseVisualStyleBackColor = true;
            this.btnNone.Click += new System.EventHandler(this.BtnIconButton_Click);
            // 
            // radRetryCancel
            // 
            resources.ApplyResources(this.radRetryCancel, "radRetryCancel");
            this.radRetryCancel.Name = "radRetryCancel";
            this.radRetryCancel.TabStop = true;
            this.radRetryCancel.UseVisualStyleBackColor = true;
            this.radRetryCancel.Click += new System.EventHandler(this.RadMsgButton_Click);
            // 
            // radAbortRetryIgnore
            // 
            resources.ApplyResources(this.radAbortRetryIgnore, "radAbortRetryIgnore");
            this.radAbortRetryIgnore.Name = "radAbortRetryIgnore";
            this.radAbortRetryIgnore.TabStop = true;
            this.radAbortRetryIgnore.UseVisualStyleBackColor = true;
            this.radAbortRetryIgnore.Click += new System.EventHandler(this.RadMsgButton_Click);
            // 
            // radYesNoCancel
            // 
            resources.ApplyResources(this.radYesNoCancel, "radYesNoCancel");
            this.radYesNoCancel.Name = "radYesNoCancel";
            this.radYesNoCancel.TabStop = true;
            this.radYesNoCancel.UseVisualStyleBackColor = true;
            this.radYesNoCancel.Click += new System.EventHandler(this.RadMsgButton_Click);
            // 
            // radYesNo
            // 
            resources.ApplyResources(this.radYesNo, "radYesNo");
            this.radYesNo.Name = "radYesNo";
            this.radYesNo.TabStop = true;
            this.radYesNo.UseVisualStyleBackColor = true;
            this.radYesNo.Click += new System.EventHandler(this.RadMsgButton_Click);
            // 
            // radOKCancel
            // 
            resources.ApplyResources(this.radOKCancel, "radOKCancel");
            this.radOKCancel.Name = "radOKCancel";
            this.radOKCancel.TabStop = true;
            this.radOKCancel.UseVisualStyleBackColor = true;
            this.radOKCancel.Click += new System.EventHandler(this.RadMsgButton_Click);
            // 
            // radOKOnly
            // 
            resources.ApplyResources(this.radOKOnly, "radOKOnly");
            this.radOKOnly.Name = "radOKOnly";
            this.radOKOnly.TabStop = true;
            this.radOKOnly.UseVisualStyleBackColor = true;
            this.radOKOnly.Click += new System.EventHandler(this.RadMsgButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancelAtRetryCancel);
            this.groupBox2.Controls.Add(this.btnRetryAtRetryCancel);
            this.groupBox2.Controls.Add(this.btnIgnoreAtAbortRetryIgnore);
            this.groupBox2.Controls.Add(this.btnRetryAtAbortRetryIgnore);
            this.groupBox2.Controls.Add(this.btnAbortAtAbortRetryIgnore);
            this.groupBox2.Controls.Add(this.btnCancelAtYesNoCancel);
            this.groupBox2.Controls.Add(this.btnNoAtYesNoCancel);
            this.groupBox2.Controls.Add(this.btnYesAtYesNoCancel);
            this.groupBox2.Controls.Add(this.btnNoAtYesNo);
            this.groupBox2.Controls.Add(this.btnYesAtYesNo);
            this.groupBox2.Controls.Add(this.radRetryCancel);
            this.groupBox2.Controls.Add(this.radAbortRetryIgnore);
            this.groupBox2.Controls.Add(this.radYesNoCancel);
            this.groupBox2.Controls.Add(this.radYesNo);
            this.groupBox2.Controls.Add(this.btnCancelAtOKCancel);
            this.groupBox2.Controls.Add(this.btnOKAtOKCancel);
            this.groupBox2.Controls.Add(this.btnOKAtOKOnly);
            this.groupBox2.Controls.Add(this.radOKCancel);
            this.groupBox2.Controls.Add(this.radOKOnly);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnCancelAtRetryCancel
            // 
            resources.ApplyResources(this.btnCancelAtRetryCancel, "btnCancelAtRetryCancel");
            this.btnCancelAtRetryCancel.Name = "btnCancelAtRetryCancel";
            this.btnCancelAtRetryCancel.UseVisualStyleBackColor = true;
            this.btnCancelAtRetryCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnRetryAtRetryCancel
            // 
            resources.ApplyResources(this.btnRetryAtRetryCancel, "btnRetryAtRetryCancel");
            this.btnRetryAtRetryCancel.Name = "btnRetryAtRetryCancel";
            this.btnRetryAtRetryCancel.UseVisualStyleBackColor = true;
            this.btnRetryAtRetryCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnIgnoreAtAbortRetryIgnore
            // 
            resources.ApplyResources(this.btnIgnoreAtAbortRetryIgnore, "btnIgnoreAtAbortRetryIgnore");
            this.btnIgnoreAtAbortRetryIgnore.Name = "btnIgnoreAtAbortRetryIgnore";
            this.btnIgnoreAtAbortRetryIgnore.UseVisualStyleBackColor = true;
            this.btnIgnoreAtAbortRetryIgnore.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnRetryAtAbortRetryIgnore
            // 
            resources.ApplyResources(this.btnRetryAtAbortRetryIgnore, "btnRetryAtAbortRetryIgnore");
            this.btnRetryAtAbortRetryIgnore.Name = "btnRetryAtAbortRetryIgnore";
            this.btnRetryAtAbortRetryIgnore.UseVisualStyleBackColor = true;
            this.btnRetryAtAbortRetryIgnore.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnAbortAtAbortRetryIgnore
            // 
            resources.ApplyResources(this.btnAbortAtAbortRetryIgnore, "btnAbortAtAbortRetryIgnore");
            this.btnAbortAtAbortRetryIgnore.Name = "btnAbortAtAbortRetryIgnore";
            this.btnAbortAtAbortRetryIgnore.UseVisualStyleBackColor = true;
            this.btnAbortAtAbortRetryIgnore.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnCancelAtYesNoCancel
            // 
            resources.ApplyResources(this.btnCancelAtYesNoCancel, "btnCancelAtYesNoCancel");
            this.btnCancelAtYesNoCancel.Name = "btnCancelAtYesNoCancel";
            this.btnCancelAtYesNoCancel.UseVisualStyleBackColor = true;
            this.btnCancelAtYesNoCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnNoAtYesNoCancel
            // 
            resources.ApplyResources(this.btnNoAtYesNoCancel, "btnNoAtYesNoCancel");
            this.btnNoAtYesNoCancel.Name = "btnNoAtYesNoCancel";
            this.btnNoAtYesNoCancel.UseVisualStyleBackColor = true;
            this.btnNoAtYesNoCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnYesAtYesNoCancel
            // 
            resources.ApplyResources(this.btnYesAtYesNoCancel, "btnYesAtYesNoCancel");
            this.btnYesAtYesNoCancel.Name = "btnYesAtYesNoCancel";
            this.btnYesAtYesNoCancel.UseVisualStyleBackColor = true;
            this.btnYesAtYesNoCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnNoAtYesNo
            // 
            resources.ApplyResources(this.btnNoAtYesNo, "btnNoAtYesNo");
            this.btnNoAtYesNo.Name = "btnNoAtYesNo";
            this.btnNoAtYesNo.UseVisualStyleBackColor = true;
            this.btnNoAtYesNo.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnYesAtYesNo
            // 
            resources.ApplyResources(this.btnYesAtYesNo, "btnYesAtYesNo");
            this.btnYesAtYesNo.Name = "btnYesAtYesNo";
            this.btnYesAtYesNo.UseVisualStyleBackColor = true;
            this.btnYesAtYesNo.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnCancelAtOKCancel
            // 
            resources.ApplyResources(this.btnCancelAtOKCancel, "btnCancelAtOKCancel");
            this.btnCancelAtOKCancel.Name = "btnCancelAtOKCancel";
            this.btnCancelAtOKCancel.UseVisualStyleBackColor = true;
            this.btnCancelAtOKCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnOKAtOKCancel
            // 
            resources.ApplyResources(this.btnOKAtOKCancel, "btnOKAtOKCancel");
            this.btnOKAtOKCancel.Name = "btnOKAtOKCancel";
            this.btnOKAtOKCancel.UseVisualStyleBackColor = true;
            this.btnOKAtOKCancel.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // btnOKAtOKOnly
            // 
            this.btnOKAtOKOnly.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOKAtOKOnly, "btnOKAtOKOnly");
            this.btnOKAtOKOnly.Name = "btnOKAtOKOnly";
            this.btnOKAtOKOnly.UseVisualStyleBackColor = false;
            this.btnOKAtOKOnly.Click += new System.EventHandler(this.BtnDefaultButton_Click);
            // 
            // txtMsgBoxText
            // 
            resources.ApplyResources(this.txtMsgBoxText, "txtMsgBoxText");
            this.txtMsgBoxText.Name = "txtMsgBoxText";
            this.txtMsgBoxText.TextChanged += new System.EventHandler(this.TxtMsgBoxText_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtMsgBoxTitle
            // 
            resources.ApplyResources(this.txtMsgBoxTitle, "txtMsgBoxTitle");
            this.txtMsgBoxTitle.Name = "txtMsgBoxTitle";
            this.txtMsgBoxTitle.TextChanged += new System.EventHandler(this.TxtMsgBoxTitle_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.msgboxPreview);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // msgboxPreview
            // 
            this.msgboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            resources.ApplyResources(this.msgboxPreview, "msgboxPreview");
            this.msgboxPreview.Name = "msgboxPreview";
            this.msgboxPreview.Load += new System.EventHandler(this.MsgboxPreview_Load);
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpMessageBox);
            this.tabMain.Controls.Add(this.tpInputBox);
            this.tabMain.Controls.Add(this.tpSelectBox);
            this.tabMain.Controls.Add(this.tpFileDialogBox);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.TabMain_SelectedIndexChanged);
            // 
            // tpMessageBox
            // 
            this.tpMessageBox.Controls.Add(this.label7);
            this.tpMessageBox.Controls.Add(this.txtMessageBoxReturnValue);
            this.tpMessageBox.Controls.Add(this.label1);
            this.tpMessageBox.Controls.Add(this.txtMsgBoxCode);
            this.tpMessageBox.Controls.Add(this.txtMsgBoxTitle);
            this.tpMessageBox.Controls.Add(this.label3);
            this.tpMessageBox.Controls.Add(this.label2);
            this.tpMessageBox.Controls.Add(this.txtMsgBoxText);
            this.tpMessageBox.Controls.Add(this.groupBox2);
            this.tpMessageBox.Controls.Add(this.groupBox1);
            this.tpMessageBox.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tpMessageBox, "tpMessageBox");
            this.tpMessageBox.Name = "tpMessageBox";
            this.tpMessageBox.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtMessageBoxReturnValue
            // 
            resources.ApplyResources(this.txtMessageBoxReturnValue, "txtMessageBoxReturnValue");
            this.txtMessageBoxReturnValue.Name = "txtMessageBoxReturnValue";
            this.txtMessageBoxReturnValue.TextChanged += new System.EventHandler(this.TxtMessageBoxReturnValue_TextChanged);
            // 
            // txtMsgBoxCode
            // 
            this.txtMsgBoxCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMsgBoxCode, "txtMsgBoxCode");
            this.txtMsgBoxCode.Name = "txtMsgBoxCode";
            this.txtMsgBoxCode.ReadOnly = true;
            // 
            // tpInputBox
            // 
            this.tpInputBox.Controls.Add(this.label9);
            this.tpInputBox.Controls.Add(this.txtDefaultValue);
            this.tpInputBox.Controls.Add(this.label8);
            this.tpInputBox.Controls.Add(this.txtInputBoxReturnValue);
            this.tpInputBox.Controls.Add(this.label4);
            this.tpInputBox.Controls.Add(this.txtInputBoxTitle);
            this.tpInputBox.Controls.Add(this.label5);
            this.tpInputBox.Controls.Add(this.label6);
            this.tpInputBox.Controls.Add(this.txtInputBoxText);
            this.tpInputBox.Controls.Add(this.groupBox4);
            this.tpInputBox.Controls.Add(this.groupBox6);
            this.tpInputBox.Controls.Add(this.txtInputBoxCode);
            resources.ApplyResources(this.tpInputBox, "tpInputBox");
            this.tpInputBox.Name = "tpInputBox";
            this.tpInputBox.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtDefaultValue
            // 
            resources.ApplyResources(this.txtDefaultValue, "txtDefaultValue");
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.TextChanged += new System.EventHandler(this.TxtDefaultValue_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtInputBoxReturnValue
            // 
            resources.ApplyResources(this.txtInputBoxReturnValue, "txtInputBoxReturnValue");
            this.txtInputBoxReturnValue.Name = "txtInputBoxReturnValue";
            this.txtInputBoxReturnValue.TextChanged += new System.EventHandler(this.TxtInputBoxReturnValue_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtInputBoxTitle
            // 
            resources.ApplyResources(this.txtInputBoxTitle, "txtInputBoxTitle");
            this.txtInputBoxTitle.Name = "txtInputBoxTitle";
            this.txtInputBoxTitle.TextChanged += new System.EventHandler(this.TxtInputBoxTitle_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtInputBoxText
            // 
            resources.ApplyResources(this.txtInputBoxText, "txtInputBoxText");
            this.txtInputBoxText.Name = "txtInputBoxText";
            this.txtInputBoxText.TextChanged += new System.EventHandler(this.TxtInputBoxText_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radArray);
            this.groupBox4.Controls.Add(this.radError);
            this.groupBox4.Controls.Add(this.radRange);
            this.groupBox4.Controls.Add(this.radLogical);
            this.groupBox4.Controls.Add(this.radText);
            this.groupBox4.Controls.Add(this.radNumber);
            this.groupBox4.Controls.Add(this.radFormula);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radArray
            // 
            resources.ApplyResources(this.radArray, "radArray");
            this.radArray.Name = "radArray";
            this.radArray.UseVisualStyleBackColor = true;
            this.radArray.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // radError
            // 
            resources.ApplyResources(this.radError, "radError");
            this.radError.Name = "radError";
            this.radError.UseVisualStyleBackColor = true;
            this.radError.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // radRange
            // 
            resources.ApplyResources(this.radRange, "radRange");
            this.radRange.Checked = true;
            this.radRange.Name = "radRange";
            this.radRange.TabStop = true;
            this.radRange.UseVisualStyleBackColor = true;
            this.radRange.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // radLogical
            // 
            resources.ApplyResources(this.radLogical, "radLogical");
            this.radLogical.Name = "radLogical";
            this.radLogical.UseVisualStyleBackColor = true;
            this.radLogical.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // radText
            // 
            resources.ApplyResources(this.radText, "radText");
            this.radText.Name = "radText";
            this.radText.UseVisualStyleBackColor = true;
            this.radText.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // radNumber
            // 
            resources.ApplyResources(this.radNumber, "radNumber");
            this.radNumber.Name = "radNumber";
            this.radNumber.UseVisualStyleBackColor = true;
            this.radNumber.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // radFormula
            // 
            resources.ApplyResources(this.radFormula, "radFormula");
            this.radFormula.Name = "radFormula";
            this.radFormula.UseVisualStyleBackColor = true;
            this.radFormula.Click += new System.EventHandler(this.RadInputButton_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.inputboxPreview);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // inputboxPreview
            // 
            this.inputboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            resources.ApplyResources(this.inputboxPreview, "inputboxPreview");
            this.inputboxPreview.Name = "inputboxPreview";
            // 
            // txtInputBoxCode
            // 
            this.txtInputBoxCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtInputBoxCode, "txtInputBoxCode");
            this.txtInputBoxCode.Name = "txtInputBoxCode";
            this.txtInputBoxCode.ReadOnly = true;
            // 
            // tpSelectBox
            // 
            this.tpSelectBox.Controls.Add(this.tableLayoutPanel1);
            this.tpSelectBox.Controls.Add(this.chkExcludeList);
            this.tpSelectBox.Controls.Add(this.label21);
            this.tpSelectBox.Controls.Add(this.txtUserFormName);
            this.tpSelectBox.Controls.Add(this.groupBox8);
            this.tpSelectBox.Controls.Add(this.chkAllowMultipleSelections1);
            this.tpSelectBox.Controls.Add(this.label12);
            this.tpSelectBox.Controls.Add(this.txtSelectBoxTitle);
            this.tpSelectBox.Controls.Add(this.label14);
            this.tpSelectBox.Controls.Add(this.txtSelectBoxText);
            this.tpSelectBox.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tpSelectBox, "tpSelectBox");
            this.tpSelectBox.Name = "tpSelectBox";
            this.tpSelectBox.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbxExcludeList, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.optListNameRanges);
            this.groupBox5.Controls.Add(this.optListWorksheets);
            this.groupBox5.Controls.Add(this.optCommaSeparatedList);
            this.groupBox5.Controls.Add(this.optFromRange);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // optListNameRanges
            // 
            resources.ApplyResources(this.optListNameRanges, "optListNameRanges");
            this.optListNameRanges.Name = "optListNameRanges";
            this.optListNameRanges.UseVisualStyleBackColor = true;
            this.optListNameRanges.CheckedChanged += new System.EventHandler(this.OptTypes_CheckedChanged);
            // 
            // optListWorksheets
            // 
            resources.ApplyResources(this.optListWorksheets, "optListWorksheets");
            this.optListWorksheets.Checked = true;
            this.optListWorksheets.Name = "optListWorksheets";
            this.optListWorksheets.TabStop = true;
            this.optListWorksheets.UseVisualStyleBackColor = true;
            this.optListWorksheets.CheckedChanged += new System.EventHandler(this.OptTypes_CheckedChanged);
            // 
            // optCommaSeparatedList
            // 
            resources.ApplyResources(this.optCommaSeparatedList, "optCommaSeparatedList");
            this.optCommaSeparatedList.Name = "optCommaSeparatedList";
            this.optCommaSeparatedList.UseVisualStyleBackColor = true;
            this.optCommaSeparatedList.CheckedChanged += new System.EventHandler(this.OptTypes_CheckedChanged);
            // 
            // optFromRange
            // 
            resources.ApplyResources(this.optFromRange, "optFromRange");
            this.optFromRange.Name = "optFromRange";
            this.optFromRange.UseVisualStyleBackColor = true;
            this.optFromRange.CheckedChanged += new System.EventHandler(this.OptTypes_CheckedChanged);
            // 
            // gbxExcludeList
            // 
            this.gbxExcludeList.Controls.Add(this.btnUp);
            this.gbxExcludeList.Controls.Add(this.btnDown);
            this.gbxExcludeList.Controls.Add(this.lstExcludeList);
            this.gbxExcludeList.Controls.Add(this.lblExcludeList);
            this.gbxExcludeList.Controls.Add(this.lstSelectBox);
            this.gbxExcludeList.Controls.Add(this.lblSelectBox);
            resources.ApplyResources(this.gbxExcludeList, "gbxExcludeList");
            this.gbxExcludeList.Name = "gbxExcludeList";
            this.gbxExcludeList.TabStop = false;
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = Properties.Resources.up_arrow_disable;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = Properties.Resources.down_arrow_disable;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // lstExcludeList
            // 
            this.lstExcludeList.FormattingEnabled = true;
            resources.ApplyResources(this.lstExcludeList, "lstExcludeList");
            this.lstExcludeList.Name = "lstExcludeList";
            this.lstExcludeList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstExcludeList.Sorted = true;
            // 
            // lblExcludeList
            // 
            resources.ApplyResources(this.lblExcludeList, "lblExcludeList");
            this.lblExcludeList.Name = "lblExcludeList";
            // 
            // lstSelectBox
            // 
            this.lstSelectBox.FormattingEnabled = true;
            resources.ApplyResources(this.lstSelectBox, "lstSelectBox");
            this.lstSelectBox.Name = "lstSelectBox";
            this.lstSelectBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // lblSelectBox
            // 
            resources.ApplyResources(this.lblSelectBox, "lblSelectBox");
            this.lblSelectBox.Name = "lblSelectBox";
            // 
            // chkExcludeList
            // 
            resources.ApplyResources(this.chkExcludeList, "chkExcludeList");
            this.chkExcludeList.Name = "chkExcludeList";
            this.chkExcludeList.UseVisualStyleBackColor = true;
            this.chkExcludeList.CheckedChanged += new System.EventHandler(this.ChkExcludeList_CheckedChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // txtUserFormName
            // 
            resources.ApplyResources(this.txtUserFormName, "txtUserFormName");
            this.txtUserFormName.Name = "txtUserFormName";
            this.txtUserFormName.TextChanged += new System.EventHandler(this.TxtUserFormName_TextChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabOptions);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabOptions
            // 
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Controls.Add(this.tpFromRange);
            this.tabOptions.Controls.Add(this.tpCommaSeparatedList);
            this.tabOptions.Controls.Add(this.tpListWorksheets);
            this.tabOptions.Controls.Add(this.tpListNamedRanges);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            // 
            // tpFromRange
            // 
            this.tpFromRange.Controls.Add(this.cbxDefault0);
            this.tpFromRange.Controls.Add(this.label17);
            this.tpFromRange.Controls.Add(this.label16);
            this.tpFromRange.Controls.Add(this.cbxWorksheet0);
            this.tpFromRange.Controls.Add(this.label15);
            this.tpFromRange.Controls.Add(this.btnSelectRange);
            this.tpFromRange.Controls.Add(this.txtRange);
            resources.ApplyResources(this.tpFromRange, "tpFromRange");
            this.tpFromRange.Name = "tpFromRange";
            this.tpFromRange.UseVisualStyleBackColor = true;
            // 
            // cbxDefault0
            // 
            this.cbxDefault0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDefault0.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDefault0, "cbxDefault0");
            this.cbxDefault0.Name = "cbxDefault0";
            this.cbxDefault0.SelectedValueChanged += new System.EventHandler(this.CbxDefault_SelectedValueChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cbxWorksheet0
            // 
            this.cbxWorksheet0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWorksheet0.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWorksheet0, "cbxWorksheet0");
            this.cbxWorksheet0.Name = "cbxWorksheet0";
            this.cbxWorksheet0.SelectedIndexChanged += new System.EventHandler(this.CbxWorksheet_SelectedIndexChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // btnSelectRange
            // 
            resources.ApplyResources(this.btnSelectRange, "btnSelectRange");
            this.btnSelectRange.Name = "btnSelectRange";
            this.btnSelectRange.UseVisualStyleBackColor = true;
            this.btnSelectRange.Click += new System.EventHandler(this.BtnSelectRange_Click);
            // 
            // txtRange
            // 
            resources.ApplyResources(this.txtRange, "txtRange");
            this.txtRange.Name = "txtRange";
            this.txtRange.TextChanged += new System.EventHandler(this.TxtRange_TextChanged);
            // 
            // tpCommaSeparatedList
            // 
            this.tpCommaSeparatedList.Controls.Add(this.cbxDefault1);
            this.tpCommaSeparatedList.Controls.Add(this.label18);
            this.tpCommaSeparatedList.Controls.Add(this.txtCommaSeparatedList);
            this.tpCommaSeparatedList.Controls.Add(this.label10);
            resources.ApplyResources(this.tpCommaSeparatedList, "tpCommaSeparatedList");
            this.tpCommaSeparatedList.Name = "tpCommaSeparatedList";
            this.tpCommaSeparatedList.UseVisualStyleBackColor = true;
            // 
            // cbxDefault1
            // 
            this.cbxDefault1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDefault1.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDefault1, "cbxDefault1");
            this.cbxDefault1.Name = "cbxDefault1";
            this.cbxDefault1.SelectedValueChanged += new System.EventHandler(this.CbxDefault_SelectedValueChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txtCommaSeparatedList
            // 
            resources.ApplyResources(this.txtCommaSeparatedList, "txtCommaSeparatedList");
            this.txtCommaSeparatedList.Name = "txtCommaSeparatedList";
            this.txtCommaSeparatedList.TextChanged += new System.EventHandler(this.TxtCommaSeparatedList_TextChanged);
            this.txtCommaSeparatedList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCommaSeparatedList_KeyPress);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tpListWorksheets
            // 
            this.tpListWorksheets.Controls.Add(this.cbxActionForWorksheet);
            this.tpListWorksheets.Controls.Add(this.label19);
            this.tpListWorksheets.Controls.Add(this.cbxDefaultWorksheet);
            this.tpListWorksheets.Controls.Add(this.label20);
            resources.ApplyResources(this.tpListWorksheets, "tpListWorksheets");
            this.tpListWorksheets.Name = "tpListWorksheets";
            this.tpListWorksheets.UseVisualStyleBackColor = true;
            // 
            // cbxActionForWorksheet
            // 
            this.cbxActionForWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxActionForWorksheet.FormattingEnabled = true;
            resources.ApplyResources(this.cbxActionForWorksheet, "cbxActionForWorksheet");
            this.cbxActionForWorksheet.Name = "cbxActionForWorksheet";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cbxDefaultWorksheet
            // 
            this.cbxDefaultWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDefaultWorksheet.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDefaultWorksheet, "cbxDefaultWorksheet");
            this.cbxDefaultWorksheet.Name = "cbxDefaultWorksheet";
            this.cbxDefaultWorksheet.SelectedValueChanged += new System.EventHandler(this.CbxDefault_SelectedValueChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // tpListNamedRanges
            // 
            this.tpListNamedRanges.Controls.Add(this.cbxActionForNamedRange);
            this.tpListNamedRanges.Controls.Add(this.label13);
            this.tpListNamedRanges.Controls.Add(this.cbxDefaultNamedRange);
            this.tpListNamedRanges.Controls.Add(this.label11);
            resources.ApplyResources(this.tpListNamedRanges, "tpListNamedRanges");
            this.tpListNamedRanges.Name = "tpListNamedRanges";
            this.tpListNamedRanges.UseVisualStyleBackColor = true;
            // 
            // cbxActionForNamedRange
            // 
            this.cbxActionForNamedRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxActionForNamedRange.FormattingEnabled = true;
            resources.ApplyResources(this.cbxActionForNamedRange, "cbxActionForNamedRange");
            this.cbxActionForNamedRange.Name = "cbxActionForNamedRange";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cbxDefaultNamedRange
            // 
            this.cbxDefaultNamedRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDefaultNamedRange.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDefaultNamedRange, "cbxDefaultNamedRange");
            this.cbxDefaultNamedRange.Name = "cbxDefaultNamedRange";
            this.cbxDefaultNamedRange.SelectedValueChanged += new System.EventHandler(this.CbxDefault_SelectedValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // chkAllowMultipleSelections1
            // 
            resources.ApplyResources(this.chkAllowMultipleSelections1, "chkAllowMultipleSelections1");
            this.chkAllowMultipleSelections1.Name = "chkAllowMultipleSelections1";
            this.chkAllowMultipleSelections1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtSelectBoxTitle
            // 
            resources.ApplyResources(this.txtSelectBoxTitle, "txtSelectBoxTitle");
            this.txtSelectBoxTitle.Name = "txtSelectBoxTitle";
            this.txtSelectBoxTitle.TextChanged += new System.EventHandler(this.TxtSelectBoxTitle_TextChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtSelectBoxText
            // 
            resources.ApplyResources(this.txtSelectBoxText, "txtSelectBoxText");
            this.txtSelectBoxText.Name = "txtSelectBoxText";
            this.txtSelectBoxText.TextChanged += new System.EventHandler(this.TxtSelectBoxText_TextChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.selectboxPreview);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // selectboxPreview
            // 
            this.selectboxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            resources.ApplyResources(this.selectboxPreview, "selectboxPreview");
            this.selectboxPreview.Name = "selectboxPreview";
            // 
            // tpFileDialogBox
            // 
            this.tpFileDialogBox.Controls.Add(this.lblButtonName);
            this.tpFileDialogBox.Controls.Add(this.txtButtonName);
            this.tpFileDialogBox.Controls.Add(this.lblInitialFile);
            this.tpFileDialogBox.Controls.Add(this.txtInitialFile);
            this.tpFileDialogBox.Controls.Add(this.btnSelectInitialFolder);
            this.tpFileDialogBox.Controls.Add(this.label27);
            this.tpFileDialogBox.Controls.Add(this.txtInitialFolder);
            this.tpFileDialogBox.Controls.Add(this.cbxFileDialogBoxType);
            this.tpFileDialogBox.Controls.Add(this.txtFileDialogBoxTitle);
            this.tpFileDialogBox.Controls.Add(this.label25);
            this.tpFileDialogBox.Controls.Add(this.label26);
            this.tpFileDialogBox.Controls.Add(this.groupBox9);
            this.tpFileDialogBox.Controls.Add(this.groupBox10);
            this.tpFileDialogBox.Controls.Add(this.txtFileDialogBoxCode);
            this.tpFileDialogBox.Controls.Add(this.label24);
            resources.ApplyResources(this.tpFileDialogBox, "tpFileDialogBox");
            this.tpFileDialogBox.Name = "tpFileDialogBox";
            this.tpFileDialogBox.UseVisualStyleBackColor = true;
            // 
            // lblButtonName
            // 
            resources.ApplyResources(this.lblButtonName, "lblButtonName");
            this.lblButtonName.Name = "lblButtonName";
            // 
            // txtButtonName
            // 
            resources.ApplyResources(this.txtButtonName, "txtButtonName");
            this.txtButtonName.Name = "txtButtonName";
            this.txtButtonName.TextChanged += new System.EventHandler(this.TxtButtonName_TextChanged);
            // 
            // lblInitialFile
            // 
            resources.ApplyResources(this.lblInitialFile, "lblInitialFile");
            this.lblInitialFile.Name = "lblInitialFile";
            // 
            // txtInitialFile
            // 
            resources.ApplyResources(this.txtInitialFile, "txtInitialFile");
            this.txtInitialFile.Name = "txtInitialFile";
            this.txtInitialFile.TextChanged += new System.EventHandler(this.TxtInitialFile_TextChanged);
            // 
            // btnSelectInitialFolder
            // 
            resources.ApplyResources(this.btnSelectInitialFolder, "btnSelectInitialFolder");
            this.btnSelectInitialFolder.Name = "btnSelectInitialFolder";
            this.btnSelectInitialFolder.UseVisualStyleBackColor = true;
            this.btnSelectInitialFolder.Click += new System.EventHandler(this.BtnSelectInitialFolder_Click);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // txtInitialFolder
            // 
            resources.ApplyResources(this.txtInitialFolder, "txtInitialFolder");
            this.txtInitialFolder.Name = "txtInitialFolder";
            this.txtInitialFolder.TextChanged += new System.EventHandler(this.TxtInitialFolder_TextChanged);
            // 
            // cbxFileDialogBoxType
            // 
            this.cbxFileDialogBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFileDialogBoxType.FormattingEnabled = true;
            resources.ApplyResources(this.cbxFileDialogBoxType, "cbxFileDialogBoxType");
            this.cbxFileDialogBoxType.Name = "cbxFileDialogBoxType";
            this.cbxFileDialogBoxType.SelectedIndexChanged += new System.EventHandler(this.CbxFileDialogBoxType_SelectedIndexChanged);
            // 
            // txtFileDialogBoxTitle
            // 
            resources.ApplyResources(this.txtFileDialogBoxTitle, "txtFileDialogBoxTitle");
            this.txtFileDialogBoxTitle.Name = "txtFileDialogBoxTitle";
            this.txtFileDialogBoxTitle.TextChanged += new System.EventHandler(this.TxtFileDialogBoxTitle_TextChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.gbxFilter);
            this.groupBox9.Controls.Add(this.chkAddFilter);
            this.groupBox9.Controls.Add(this.chkAllowMultipleSelections2);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // gbxFilter
            // 
            this.gbxFilter.Controls.Add(this.label28);
            this.gbxFilter.Controls.Add(this.label22);
            this.gbxFilter.Controls.Add(this.btnRemoveFilter);
            this.gbxFilter.Controls.Add(this.txtFilterName);
            this.gbxFilter.Controls.Add(this.btnAddFilter);
            this.gbxFilter.Controls.Add(this.txtFilterCriteria);
            this.gbxFilter.Controls.Add(this.lstFilter);
            this.gbxFilter.Controls.Add(this.label23);
            resources.ApplyResources(this.gbxFilter, "gbxFilter");
            this.gbxFilter.Name = "gbxFilter";
            this.gbxFilter.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // btnRemoveFilter
            // 
            resources.ApplyResources(this.btnRemoveFilter, "btnRemoveFilter");
            this.btnRemoveFilter.Name = "btnRemoveFilter";
            this.btnRemoveFilter.UseVisualStyleBackColor = true;
            this.btnRemoveFilter.Click += new System.EventHandler(this.BtnRemoveFilter_Click);
            // 
            // txtFilterName
            // 
            resources.ApplyResources(this.txtFilterName, "txtFilterName");
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.TextChanged += new System.EventHandler(this.TxtFilter_TextChanged);
            // 
            // btnAddFilter
            // 
            resources.ApplyResources(this.btnAddFilter, "btnAddFilter");
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.UseVisualStyleBackColor = true;
            this.btnAddFilter.Click += new System.EventHandler(this.BtnAddFilter_Click);
            // 
            // txtFilterCriteria
            // 
            resources.ApplyResources(this.txtFilterCriteria, "txtFilterCriteria");
            this.txtFilterCriteria.Name = "txtFilterCriteria";
            this.txtFilterCriteria.TextChanged += new System.EventHandler(this.TxtFilter_TextChanged);
            // 
            // lstFilter
            // 
            this.lstFilter.FormattingEnabled = true;
            resources.ApplyResources(this.lstFilter, "lstFilter");
            this.lstFilter.Name = "lstFilter";
            this.lstFilter.SelectedIndexChanged += new System.EventHandler(this.LstFilter_SelectedIndexChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // chkAddFilter
            // 
            resources.ApplyResources(this.chkAddFilter, "chkAddFilter");
            this.chkAddFilter.Name = "chkAddFilter";
            this.chkAddFilter.UseVisualStyleBackColor = true;
            this.chkAddFilter.CheckedChanged += new System.EventHandler(this.ChkAddFilter_CheckedChanged);
            // 
            // chkAllowMultipleSelections2
            // 
            resources.ApplyResources(this.chkAllowMultipleSelections2, "chkAllowMultipleSelections2");
            this.chkAllowMultipleSelections2.Name = "chkAllowMultipleSelections2";
            this.chkAllowMultipleSelections2.UseVisualStyleBackColor = true;
            this.chkAllowMultipleSelections2.CheckedChanged += new System.EventHandler(this.ChkAllowMultipleSelections2_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.fileDialogBoxPreview);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // fileDialogBoxPreview
            // 
            resources.ApplyResources(this.fileDialogBoxPreview, "fileDialogBoxPreview");
            this.fileDialogBoxPreview.BackColor = System.Drawing.Color.FromArgb(24, 131, 215);
            this.fileDialogBoxPreview.Name = "fileDialogBoxPreview";
            // 
            // txtFileDialogBoxCode
            // 
            this.txtFileDialogBoxCode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtFileDialogBoxCode, "txtFileDialogBoxCode");
            this.txtFileDialogBoxCode.Name = "txtFileDialogBoxCode";
            this.txtFileDialogBoxCode.ReadOnly = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // FrmMsgBoxBuilder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.tabMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMsgBoxBuilder";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmMsgBoxBuilder_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FrmMsgBoxBuilder_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMsgBoxBuilder_FormClosing);
            this.Load += new System.EventHandler(this.FrmMsgBoxBuilder_Load);
            this.Move += new System.EventHandler(this.FrmMsgBoxBuilder_Move);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tpMessageBox.ResumeLayout(false);
            this.tpMessageBox.PerformLayout();
            this.tpInputBox.ResumeLayout(false);
            this.tpInputBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tpSelectBox.ResumeLayout(false);
            this.tpSelectBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gbxExcludeList.ResumeLayout(false);
            this.gbxExcludeList.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabOptions.ResumeLayout(false);
            this.tpFromRange.ResumeLayout(false);
            this.tpFromRange.PerformLayout();
            this.tpCommaSeparatedList.ResumeLayout(false);
            this.tpCommaSeparatedList.PerformLayout();
            this.tpListWorksheets.ResumeLayout(false);
            this.tpListWorksheets.PerformLayout();
            this.tpListNamedRanges.ResumeLayout(false);
            this.tpListNamedRanges.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.tpFileDialogBox.ResumeLayout(false);
            this.tpFileDialogBox.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.gbxFilter.ResumeLayout(false);
            this.gbxFilter.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnExclamation;
        private System.Windows.Forms.Button btnQuestion;
        private System.Windows.Forms.Button btnCritical;
        private System.Windows.Forms.Button btnInformation;
        private System.Windows.Forms.Button btnNone;
        /// <summary>
        /// Default-button controls are named Button At Set; RefreshDefaultButtonBackColor and the
        /// lstMsgButton order rely on these exact names.
        /// </summary>
        private System.Windows.Forms.Button btnCancelAtRetryCancel;
        private System.Windows.Forms.Button btnRetryAtRetryCancel;
        private System.Windows.Forms.Button btnIgnoreAtAbortRetryIgnore;
        private System.Windows.Forms.Button btnRetryAtAbortRetryIgnore;
        private System.Windows.Forms.Button btnAbortAtAbortRetryIgnore;
        private System.Windows.Forms.Button btnCancelAtYesNoCancel;
        private System.Windows.Forms.Button btnNoAtYesNoCancel;
        private System.Windows.Forms.Button btnYesAtYesNoCancel;
        private System.Windows.Forms.Button btnNoAtYesNo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnYesAtYesNo;
        private System.Windows.Forms.RadioButton radRetryCancel;
        private System.Windows.Forms.RadioButton radAbortRetryIgnore;
        private System.Windows.Forms.RadioButton radYesNoCancel;
        private System.Windows.Forms.RadioButton radYesNo;
        private System.Windows.Forms.Button btnCancelAtOKCancel;
        private System.Windows.Forms.Button btnOKAtOKCancel;
        /// <summary>
        /// The only default-button control given a transparent back colour with visual-style
        /// colouring turned off.
        /// </summary>
        private System.Windows.Forms.Button btnOKAtOKOnly;
        private System.Windows.Forms.RadioButton radOKCancel;
        private System.Windows.Forms.RadioButton radOKOnly;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMsgBoxText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMsgBoxTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Message-box preview; receives title, prompt, icon and button set with the default as
        /// they change.
        /// </summary>
        private MsgBoxPreview msgboxPreview;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Read-only code views whose text TabMain_SelectedIndexChanged copies into strCode.
        /// </summary>
        private ValneTec.UserCtrl.CodeTextBox txtMsgBoxCode;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpMessageBox;
        private System.Windows.Forms.TabPage tpInputBox;
        private System.Windows.Forms.Label label4;
        private ValneTec.UserCtrl.CodeTextBox txtInputBoxCode;
        private System.Windows.Forms.TextBox txtInputBoxTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtInputBoxText;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Input-type radios; each name after rad must match a case in GenerateInputBoxCode, or the
        /// type and Type code keep their starting values.
        /// </summary>
        private System.Windows.Forms.RadioButton radError;
        private System.Windows.Forms.RadioButton radRange;
        private System.Windows.Forms.RadioButton radLogical;
        private System.Windows.Forms.RadioButton radText;
        private System.Windows.Forms.RadioButton radNumber;
        private System.Windows.Forms.RadioButton radFormula;
        private System.Windows.Forms.GroupBox groupBox6;
        private InputBoxPreview inputboxPreview;
        private System.Windows.Forms.RadioButton radArray;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMessageBoxReturnValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtInputBoxReturnValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDefaultValue;
        private System.Windows.Forms.TabPage tpSelectBox;
        private System.Windows.Forms.CheckBox chkAllowMultipleSelections1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSelectBoxTitle;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSelectBoxText;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Select-box source radios; their CheckedChanged runs OptTypes_CheckedChanged, and the
        /// worksheet list starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton optListNameRanges;
        private System.Windows.Forms.RadioButton optListWorksheets;
        private System.Windows.Forms.RadioButton optCommaSeparatedList;
        private System.Windows.Forms.RadioButton optFromRange;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private ValneTec.UserCtrl.SelectBoxPreview selectboxPreview;
        /// <summary>
        /// Option pages indexed by CI_FromRange..CI_NamedRange.
        /// </summary>
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tpFromRange;
        private System.Windows.Forms.TabPage tpCommaSeparatedList;
        private System.Windows.Forms.TabPage tpListWorksheets;
        private System.Windows.Forms.TabPage tpListNamedRanges;
        private System.Windows.Forms.Button btnSelectRange;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.TextBox txtCommaSeparatedList;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Actions for named ranges in Enum_Actions_SelectNamedRange order; the raw index is passed
        /// to connect.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxActionForNamedRange;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbxDefaultNamedRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Sheet for the range source; as a drop-down list it accepts only listed sheets.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxWorksheet0;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Cell values of the current range, refilled by CheckRange; also the item source for the
        /// range exclusions.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxDefault0;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Items of the comma-separated source, rebuilt on each edit of the list text.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxDefault1;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Worksheet actions in Enum_Actions_Sheet_ForSelectBox order; BtnInsert_Click casts its
        /// index back to that enum.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxActionForWorksheet;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxDefaultWorksheet;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtUserFormName;
        private System.Windows.Forms.TabPage tpFileDialogBox;
        private System.Windows.Forms.Button btnSelectInitialFolder;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtInitialFolder;
        /// <summary>
        /// File dialog types in Enum_FileDialogBox_Type order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxFileDialogBoxType;
        private System.Windows.Forms.Label label24;
        private ValneTec.UserCtrl.CodeTextBox txtFileDialogBoxCode;
        private System.Windows.Forms.TextBox txtFileDialogBoxTitle;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkAllowMultipleSelections2;
        private System.Windows.Forms.Label lblInitialFile;
        private System.Windows.Forms.TextBox txtInitialFile;
        private ValneTec.UserCtrl.FileDialogBoxPreview fileDialogBoxPreview;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.CheckBox chkAddFilter;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtFilterCriteria;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnRemoveFilter;
        private System.Windows.Forms.Button btnAddFilter;
        /// <summary>
        /// Filter entries held as Name (criteria) strings.
        /// </summary>
        private System.Windows.Forms.ListBox lstFilter;
        /// <summary>
        /// Enabled only when the type allows filters and chkAddFilter is ticked;
        /// GenerateFileDialogBoxCode tests this before writing filters.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxFilter;
        private System.Windows.Forms.Label lblButtonName;
        private System.Windows.Forms.TextBox txtButtonName;
        private System.Windows.Forms.GroupBox gbxExcludeList;
        private System.Windows.Forms.Button btnDown;
        /// <summary>
        /// Sorted, multi-select list of excluded items; RefreshExcludeList copies it into the
        /// current mode's exclusion list.
        /// </summary>
        private System.Windows.Forms.ListBox lstExcludeList;
        private System.Windows.Forms.Label lblExcludeList;
        /// <summary>
        /// Multi-select list of items still offered, rebuilt as the mode's combo items minus
        /// exclusions.
        /// </summary>
        private System.Windows.Forms.ListBox lstSelectBox;
        private System.Windows.Forms.Label lblSelectBox;
        /// <summary>
        /// Enabled for every source mode except the comma list.
        /// </summary>
        private System.Windows.Forms.CheckBox chkExcludeList;
        /// <summary>
        /// btnDown moves items into the exclusion list and btnUp moves them back; their arrow
        /// images are swapped in ChkExcludeList_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.Button btnUp;
        /// <summary>
        /// Holds the source radios in column 0 and the exclusion group in column 2.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
