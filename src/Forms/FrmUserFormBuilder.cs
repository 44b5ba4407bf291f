/*
 * Lets the user design a VBA UserForm by listing its controls in a grid and choosing the form's
 * size, font, colors, UI style and display options. The result is shown in a companion preview
 * window, or the collected properties are passed to the host connection's AddNewForm. Each grid
 * row describes one control. Three per-row collections are kept aligned by index: the grid rows,
 * lstType and the preview's controls; the grid event handlers that add, retype or delete rows
 * change all three together. CreateUserForm is where grid rows and option controls become
 * PropertiesOfControl lists, are laid out, get an OK and a Cancel button, and go to the preview or
 * to the host; most option changes reach it through ResetPreview. Init and ShowForm are called on
 * the instance before use, and closing only hides the window unless ForceClose was called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;

using ValneTec.Utils;
using ValneTec.UserCtrl;

namespace ValneTec.Forms
{
    public partial class FrmUserFormBuilder : Form
    {
        /// <summary>
        /// Host connection used for the existing form names, window handles, saved window position,
        /// the design-mode check and form creation. The constructor or Init supplies it, and most
        /// of those calls expect it to be set.
        /// </summary>
        private Connect connect = null;
        /// <summary>
        /// Workbook the form is built for. When null, new rows offer no "Range" output choice and
        /// the range-selection button does nothing.
        /// </summary>
        private Workbook workbook = null;

        private Label lblFormName;
        private TextBox txtFormName;
        private GroupBox gbxControls;
        private Button btnCreate;
        private Button btnCancel;
        private DataGridView dgvControls;
        /// <summary>
        /// True while the mouse is held down on a delete-button cell. CellPainting reads it to draw
        /// the icon one pixel further right and down, so the button looks pressed.
        /// </summary>
        private bool bMouseDown = false;
        /// <summary>
        /// Control type of each real grid row, by row index. Adding, deleting and clearing rows
        /// must change it in step with dgvControls and the preview's controls, because a type
        /// change looks up the previous type here by the same index.
        /// </summary>
        List<string> lstType = new List<string>();
        private GroupBox gbxFontAndColor;
        private ComboBox cbxFontSize;
        private Label lblFontSize;
        private Label lblFontType;
        private Label lblBorderColor;
        private Label lblBackColor;
        private Label lblFontForeColor;
        private ColorPicker cpBorderColor;
        private ColorPicker cpBackColor;
        private ColorPicker cpForeColor;
        private FontComboBox cbxFontName;
        private Button btnSelectOutputRange;
        private ToolTip toolTip;

        List<ColorsOfControl> lstColors = new List<ColorsOfControl>();

        Label lblHeight;
        Label lblWidth;
        private NumericUpDown numHeight;
        private NumericUpDown numWidth;
        private CheckBox chkPreview;
        private CheckBox chkAutoHeight;
        private Button btnClear;
        private Button btnSelectInitialValueRange;
        private GroupBox gbxFormSize;
        private GroupBox gbxDisplayOptions;
        private CheckBox chkModeless;
        private CheckBox chkAutoLocation;
        private GroupBox gbxLocation;
        private NumericUpDown numTop;
        private Label lblTop;
        private NumericUpDown numLeft;
        private CheckBox chkCenterOnScreen;
        private Label lblLeft;

        /// <summary>
        /// Column positions in dgvControls. They must match the order in which InitializeComponent
        /// adds the columns: name, type, caption, initial value, output type, output, four color
        /// columns, delete button. Every handler addresses cells through these numbers.
        /// </summary>
        public int nIndexOfNameColumn = 0;
        public int nIndexOfTypeColumn = 1;
        public int nIndexOfCaptionColumn = 2;
        public int nIndexOfInitialValueColumn = 3;
        public int nIndexOfOutputTypeColumn = 4;
        public int nIndexOfOutputColumn = 5;
        public int nIndexOfBackColorColumn = 6;
        public int nIndexOfBorderColorColumn = 7;
        public int nIndexOfForeColorColumn = 8;
        public int nIndexOfHoverColorColumn = 9;
        public int nIndexOfDeleteColumn = 10;

        /// <summary>
        /// Companion window showing the form being built. CreateUserForm creates it on the first
        /// preview and then reuses it; hiding the builder hides it too.
        /// </summary>
        FrmPreviewUserForm dlgPreviewUserForm = null;

        /// <summary>
        /// Set at the end of Load. Until then ResetPreview does nothing, so events raised while the
        /// window is being set up build no preview.
        /// </summary>
        private bool bIsLoaded = false;

        /// <summary>
        /// Lets a row switch its output type back and forth without losing the value entered for
        /// the other type. Entries are keyed by the control name at the time of the edit and are
        /// created on first use.
        /// </summary>
        Dictionary<string, List<string>> dicMemOutput = new Dictionary<string, List<string>>(); // [ControlName, [OutputVarName, OutputRange]]

        /// <summary>
        /// Raised while code, not the user, sets the hover picker. SetColorProperty then leaves the
        /// row's hover check box as it is.
        /// </summary>
        private bool bColorChangedProgrammatically = false;
        /// <summary>
        /// True while RowsAdded fills in a new row; CheckDesignWarning shows no warning during that
        /// time.
        /// </summary>
        private bool bIsAdding = false;
        /// <summary>
        /// True while RefreshCtrlColors loads the pickers from the selection; like bIsAdding, it
        /// keeps the design warning from appearing.
        /// </summary>
        private bool bIsRefresh = false;

        /// <summary>
        /// Gate for CheckFormName. While false, the name box is not compared with existing forms or
        /// recolored, so a default name can be set without a red mark. ShowForm and btnClear turn
        /// the check back on.
        /// </summary>
        private bool bIsCheckFormNameAndTitleChanged = false;
        /// <summary>
        /// Name and output values captured in CellBeginEdit, so CellEndEdit can put them back when
        /// the edited value is rejected.
        /// </summary>
        private string strOldControlName = "";
        private string strOldOutputVarName = "";

        /// <summary>
        /// Set only by ForceClose. When true, FormClosing lets the window really close; otherwise
        /// the close is cancelled and the window is only hidden.
        /// </summary>
        private bool bForceClose = false;

        TextBox txtFormTitle;
        Label label1;
        ColorPicker cpCtrlForeColor;
        Label lblForeColorOfCtrl;
        ColorPicker cpCtrlBorderColor;
        Label lblBorderColorOfCtrl;
        ColorPicker cpCtrlBackColor;
        Label lblBackColorOfCtrl;
        ColorPicker cpCtrlHoverColor;
        Label lblHoverColorOfCtrl;

        /// <summary>
        /// Index of the row most recently added from the grid's new-row line.
        /// </summary>
        int nAddedRowIndex = -1;
        /// <summary>
        /// Row and column of the last clicked cell. RowsAdded and the combo handlers decide what to
        /// do from them, and the range buttons use them as their target. A value of -1 means
        /// nothing is pending.
        /// </summary>
        int nRowIndexClicked = -1;
        int nColumnIndexClicked = -1;

        private GroupBox groupBox1;
        private Button btnResetAsDefaultColors;

        GroupBox gbxUIOption;
        RadioButton optCustomUI;
        RadioButton optSetToExcelOnlineUI;
        RadioButton optSetToVBADefault;
        Label lblDesignWarning;
        DataGridViewTextBoxColumn colName;
        DataGridViewComboBoxColumn colControlType;
        DataGridViewTextBoxColumn colCaption;
        DataGridViewTextBoxColumn colInitialValue;
        DataGridViewTextBoxColumn colOutputType;
        DataGridViewTextBoxColumn colOutput;
        DataGridViewTextBoxColumn colBackColor;
        DataGridViewTextBoxColumn colBorderColor;
        DataGridViewTextBoxColumn colForeColor;
        DataGridViewTextBoxColumn colHoverColor;
        DataGridViewButtonColumn colX;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, then keeps the host connection and the workbook. Either may be
        /// null, and connect can be supplied later through Init.
        /// </summary>
        public FrmUserFormBuilder(Connect connect= null, Workbook workbook = null)
        {
            InitializeComponent();
            
            this.connect = connect;
            this.workbook = workbook;
        }

        /// <summary>
        /// Prepares an instance for showing. Name checking is switched off so the fresh default
        /// name is not colored, the first free "UserFormN" name is chosen, and localized texts are
        /// reloaded. ShowForm switches checking back on.
        /// </summary>
        public void Init(Connect connect)
        {
            this.connect = connect;
            bIsCheckFormNameAndTitleChanged = false; // Prevent from issuing duplicate form name error.
            InitializeFormName();

            ReApplyResources();
        }       

        /// <summary>
        /// Reapplies the resource entries of each control, grid column and the form itself
        /// ("$this") through ComponentResourceManager, which reads the current UI culture. Texts
        /// follow a language change without recreating the window, and any other property kept in
        /// those entries is reset too.
        /// </summary>
        public void ReApplyResources()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserFormBuilder));
            resources.ApplyResources(lblFormName, "lblFormName");
            resources.ApplyResources(txtFormName, "txtFormName");
            resources.ApplyResources(gbxControls, "gbxControls");
            resources.ApplyResources(groupBox1, "groupBox1");
            resources.ApplyResources(btnResetAsDefaultColors, "btnResetAsDefaultColors");
            resources.ApplyResources(lblBackColorOfCtrl, "lblBackColorOfCtrl");
            resources.ApplyResources(cpCtrlHoverColor, "cpCtrlHoverColor");
            resources.ApplyResources(cpCtrlBackColor, "cpCtrlBackColor");
            resources.ApplyResources(lblHoverColorOfCtrl, "lblHoverColorOfCtrl");
            resources.ApplyResources(lblBorderColorOfCtrl, "lblBorderColorOfCtrl");
            resources.ApplyResources(cpCtrlForeColor, "cpCtrlForeColor");
            resources.ApplyResources(cpCtrlBorderColor, "cpCtrlBorderColor");
            resources.ApplyResources(lblForeColorOfCtrl, "lblForeColorOfCtrl");
            resources.ApplyResources(btnSelectInitialValueRange, "btnSelectInitialValueRange");
            resources.ApplyResources(btnSelectOutputRange, "btnSelectOutputRange");
            resources.ApplyResources(dgvControls, "dgvControls");
            resources.ApplyResources(this.colName, "colName");
            resources.ApplyResources(this.colControlType, "colControlType");
            resources.ApplyResources(this.colCaption, "colCaption");
            resources.ApplyResources(this.colInitialValue, "colInitialValue");
            resources.ApplyResources(this.colOutputType, "colOutputType");
            resources.ApplyResources(this.colOutput, "colOutput");
            resources.ApplyResources(this.colBackColor, "colBackColor");
            resources.ApplyResources(this.colBorderColor, "colBorderColor");
            resources.ApplyResources(this.colForeColor, "colForeColor");
            resources.ApplyResources(this.colHoverColor, "colHoverColor");
            resources.ApplyResources(this.colX, "colX");
            resources.ApplyResources(btnCreate, "btnCreate");
            resources.ApplyResources(btnCancel, "btnCancel");
            resources.ApplyResources(gbxFontAndColor, "gbxFontAndColor");
            resources.ApplyResources(cbxFontName, "cbxFontName");
            resources.ApplyResources(cpBorderColor, "cpBorderColor");
            resources.ApplyResources(cpBackColor, "cpBackColor");
            resources.ApplyResources(cpForeColor, "cpForeColor");
            resources.ApplyResources(lblBorderColor, "lblBorderColor");
            resources.ApplyResources(lblBackColor, "lblBackColor");
            resources.ApplyResources(lblFontForeColor, "lblFontForeColor");
            resources.ApplyResources(cbxFontSize, "cbxFontSize");
            resources.ApplyResources(lblFontSize, "lblFontSize");
            resources.ApplyResources(lblFontType, "lblFontType");
            resources.ApplyResources(chkAutoHeight, "chkAutoHeight");
            resources.ApplyResources(numHeight, "numHeight");
            resources.ApplyResources(numWidth, "numWidth");
            resources.ApplyResources(lblHeight, "lblHeight");
            resources.ApplyResources(lblWidth, "lblWidth");
            resources.ApplyResources(chkPreview, "chkPreview");
            resources.ApplyResources(btnClear, "btnClear");
            resources.ApplyResources(gbxFormSize, "gbxFormSize");
            resources.ApplyResources(gbxDisplayOptions, "gbxDisplayOptions");
            resources.ApplyResources(chkModeless, "chkModeless");
            resources.ApplyResources(chkAutoLocation, "chkAutoLocation");
            resources.ApplyResources(gbxLocation, "gbxLocation");
            resources.ApplyResources(numTop, "numTop");
            resources.ApplyResources(lblTop, "lblTop");
            resources.ApplyResources(numLeft, "numLeft");
            resources.ApplyResources(chkCenterOnScreen, "chkCenterOnScreen");
            resources.ApplyResources(lblLeft, "lblLeft");
            resources.ApplyResources(txtFormTitle, "txtFormTitle");
            resources.ApplyResources(label1, "label1");
            resources.ApplyResources(gbxUIOption, "gbxUIOption");
            resources.ApplyResources(optCustomUI, "optCustomUI");
            resources.ApplyResources(optSetToExcelOnlineUI, "optSetToExcelOnlineUI");
            resources.ApplyResources(optSetToVBADefault, "optSetToVBADefault");
            resources.ApplyResources(lblDesignWarning, "lblDesignWarning");
            resources.ApplyResources(this, "$this");
        }        

        /// <summary>
        /// Proposes a form name. "UserForm1" is kept when no existing form has that name; otherwise
        /// the number counts up until a free name is found, and the title follows the name. For
        /// example, with UserForm1 and UserForm2 already present, both boxes become "UserForm3".
        /// IsExistFormName compares without regard to case.
        /// </summary>
        private void InitializeFormName()
        {
            this.txtFormName.Text = "UserForm1";
            this.txtFormTitle.Text = "UserForm1";

            string strNewFormName = this.txtFormName.Text.Trim().Replace(" ", "");

            if (strNewFormName.IndexOf(" ") != -1)
            {
                strNewFormName = strNewFormName.Replace(" ", "");
                this.txtFormName.Text = strNewFormName;
            }

            if (strNewFormName != "" && IsExistFormName(strNewFormName) == false)
                return;

            int nDefaultValue = 1;
            string sUserForm = "UserForm";
            strNewFormName = string.Format("{0}{1}", sUserForm, nDefaultValue);
            // Ends at the first number that is not in the host's list of form names.
            while (true)
            {
                if (IsExistFormName(strNewFormName) == false)
                {
                    break;
                }

                nDefaultValue += 1;
                strNewFormName = string.Format("{0}{1}", sUserForm, nDefaultValue);
            }
            this.txtFormName.Text = strNewFormName;
            this.txtFormTitle.Text = strNewFormName;
        }        

        /// <summary>
        /// Shows the builder at its saved position, owned by the host main window. If Load has
        /// already run and preview is on, the preview is rebuilt with all controls. Name checking
        /// is turned on only after the window is shown, so the default name set by Init is not
        /// flagged.
        /// </summary>
        public void ShowForm()
        {
            this.connect.RestoreFormLocation(this);

            System.Windows.Forms.IWin32Window form = connect.GetMainWindowHandle();
            this.Show(form);

            if (bIsLoaded)
            {
                if (this.chkPreview.Checked)
                {
                    this.CreateUserForm(this.chkPreview.Checked, true);
                }
            }
            this.bIsCheckFormNameAndTitleChanged = true;
        }

        /// <summary>
        /// Fills the font list without a blank first item. Load runs this on a separate thread.
        /// </summary>
        public void PopulateFontName()
        {
            this.cbxFontName.Populate(false /* bHasBlankItem */);
        }

        /// <summary>
        /// Removes spaces inside the typed form name and writes it back, which raises TextChanged
        /// (name check and preview refresh). The form is then created for real rather than as a
        /// preview.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            string strNewFormName = this.txtFormName.Text.Trim();
            if (strNewFormName.IndexOf(" ") != -1)
            {
                strNewFormName = strNewFormName.Replace(" ", "");
                this.txtFormName.Text = strNewFormName;
            }

            CreateUserForm();
        }

        /// <summary>
        /// Sets tooltips, starts filling the font list, sizes the numeric limits from the screen,
        /// and sets location defaults and font sizes. It then gives the columns their tooltips,
        /// marks the form loaded and draws the first preview with all controls.
        /// </summary>
        private void FrmUserFormBuilder_Load(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.txtFormName, Utils.TooltipUtils.Tooltip_UserFormBuilder_UserFormName);
            this.toolTip.SetToolTip(this.txtFormTitle, Utils.TooltipUtils.Tooltip_UserFormBuilder_UserFormTitle);

            this.toolTip.SetToolTip(this.chkAutoLocation, Utils.TooltipUtils.Tooltip_UserFormBuilder_AutoAutoLocation);
            this.toolTip.SetToolTip(this.chkModeless, Utils.TooltipUtils.Tooltip_UserFormBuilder_Modeless);

            this.toolTip.SetToolTip(this.lblHoverColorOfCtrl, Utils.TooltipUtils.Tooltip_UserFormBuilder_HoverColor);
            this.toolTip.SetToolTip(this.cpCtrlHoverColor, Utils.TooltipUtils.Tooltip_UserFormBuilder_HoverColor);

            // The font list is filled on a separate thread; Load goes on without waiting for it.
            System.Threading.Thread thr = new System.Threading.Thread(this.PopulateFontName);
            thr.Start();

            // The working area is measured in pixels and form sizes in points, so each side is
            // scaled by points per pixel. At 0.75 points per pixel, a 1920-pixel-wide area allows
            // widths up to 1440. The minimum width and height of 240 and 180 set in
            // InitializeComponent stay; only the upper limits change.
            double pointsPerPixel = ValneTec.Utils.API.GetPointsPerPixel();
            
            int nScreenWidth = (int)((double)System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * pointsPerPixel);
            int nScreenHeight = (int)((double)System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height * pointsPerPixel);

            numWidth.Maximum = nScreenWidth;
            numHeight.Maximum = nScreenHeight;
            numLeft.Maximum = nScreenWidth;
            numTop.Maximum   = nScreenHeight;

            // Default placement is automatic location, centered on screen. The manual Left and Top
            // inputs and their labels are disabled to match.
            this.chkAutoLocation.Checked = true;
            this.chkCenterOnScreen.Checked = true;
            this.numLeft.Enabled = !this.chkCenterOnScreen.Checked;
            this.numTop.Enabled = this.numLeft.Enabled;
            this.lblLeft.Enabled = this.numLeft.Enabled;
            this.lblTop.Enabled = this.numLeft.Enabled;

            // Offered font sizes. Setting Text to "10" selects that entry of the drop-down list.
            int[] fontSizes = { 8, 9, 10, 11, 12, 14 };
            foreach (int size in fontSizes)
            {
                this.cbxFontSize.Items.Add(size);
            }

            this.cbxFontSize.Text = "10";

            // Only the name, type, caption, initial value, output type, output and delete columns
            // get a tooltip; the four color columns get none.
            foreach (DataGridViewColumn column in dgvControls.Columns)
            {
                int nIndex = column.Index;
                if (nIndex == nIndexOfNameColumn)
                {                    
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_NameColumn;
                }
                else if (nIndex == nIndexOfTypeColumn)
                {
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_TypeColumn;
                }
                else if (nIndex == nIndexOfCaptionColumn)
                {
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_CaptionColumn;
                }
                else if (nIndex == nIndexOfInitialValueColumn)
                {
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_InitialValueColumn;
                }
                else if (nIndex == nIndexOfOutputTypeColumn)
                {
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_OutputTypeColumn;
                }
                else if (nIndex == nIndexOfOutputColumn)
                {
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_OutputColumn;
                }
                else if (nIndex == nIndexOfDeleteColumn)
                {
                    column.ToolTipText = Utils.TooltipUtils.Tooltip_UserFormBuilder_DeleteColumn;
                }
            }

            // From here on, option changes rebuild the preview through ResetPreview.
            bIsLoaded = true;

            if (this.chkPreview.Checked)
            {
                CreateUserForm(true, true);
            }

            this.bIsLoaded = true;
        }        

        /// <summary>
        /// Asks the host for the names on every call, so the check also sees forms added since the
        /// window opened.
        /// </summary>
        private List<string> GetListOfFormName()
        {
            return connect.GetListOfFormName();
        }

        /// <summary>
        /// Closes for good. The flag makes FormClosing allow the close and close the preview as
        /// well, unlike a normal close, which only hides.
        /// </summary>
        public void ForceClose()
        {
            this.bForceClose = true;
            this.Close();        
        }

        /// <summary>
        /// A normal close is cancelled, and the builder and its preview are hidden, so the same
        /// instance and its grid survive for the next ShowForm. The host main window is then
        /// brought to the foreground.
        /// </summary>
        private void FrmUserFormBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bForceClose == false)
            {
                e.Cancel = true;
                this.Visible = false; // Delay the disable of the nonmodal window.

                if (this.dlgPreviewUserForm != null)
                    this.dlgPreviewUserForm.Visible = false;

                ValneTec.Utils.API.SetForegroundWindow(this.connect.GetMainHwnd());
            }
            else
            {
                this.dlgPreviewUserForm.Close();
            }
        }

        /// <summary>
        /// True when a name from the host list matches the given one after both sides are trimmed
        /// and lower-cased, so "userform1 " matches "UserForm1". An empty host list gives false.
        /// </summary>
        private bool IsExistFormName(string strNewFormName)
        {
            // Remove all leading, trailing white spaces.
            strNewFormName= strNewFormName.Trim().ToLower();

            List<string> lstFormNames = GetListOfFormName();

            bool bExist = false;
            foreach (string strFormName in lstFormNames)
            {
                if (strFormName.Trim().ToLower() == strNewFormName.Trim().ToLower())
                {
                    bExist = true;
                    break;
                }
            }

            return bExist;
        }

        /// <summary>
        /// Colors the name box red when the name, with spaces removed and in any case, already
        /// exists, and black otherwise. CreateUserForm treats a red name box as a name conflict, so
        /// this color doubles as the validation state. While checking is off, the previous color
        /// stays.
        /// </summary>
        private void CheckFormName()
        {
            if (this.bIsCheckFormNameAndTitleChanged == false)
                return;

            string strNewFormName = this.txtFormName.Text.Trim().Replace(" ", "").ToLower();
            if (IsExistFormName(strNewFormName) == true)
            {
                this.txtFormName.ForeColor = Color.Red;
            }
            else
            {
                this.txtFormName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Each change of the name rechecks it and refreshes the preview.
        /// </summary>
        private void txtFormName_TextChanged(object sender, EventArgs e)
        {
            CheckFormName();
            ResetPreview();
        }

        /// <summary>
        /// Reacts to a committed cell value. An output edit is remembered per control and output
        /// type. A type change resets the row's colors to that type's defaults and reloads the
        /// pickers. A border or hover color change may show the style warning. Any change outside
        /// the header then refreshes the preview.
        /// </summary>
        private void dgvControls_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            this.dgvControls.Refresh();

            if (e.ColumnIndex == nIndexOfOutputColumn)
            {
                this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                // The output value goes into slot 0 of the control's memory pair for "Variable" or
                // slot 1 for "Range"; the pair is created empty on first use. For example, typing
                // "total" in a Variable row for TextBox1 stores ["total", ""] under "TextBox1".
                string sOutputType = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputTypeColumn].Value.ToString();
                string sCtrlName = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value.ToString();
                List<string> lstOutput;
                this.dicMemOutput.TryGetValue(sCtrlName, out lstOutput);
                if (lstOutput == null)
                {
                    lstOutput = new List<string>() { "", "" };
                }

                if (sOutputType == "Variable")
                {
                    lstOutput[0] = this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }
                else if (sOutputType == "Range")
                {                    
                    lstOutput[1] = this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                }

                UpdateDicMemOutput(sCtrlName, lstOutput);
            }
            else if (e.ColumnIndex == nIndexOfTypeColumn)
            {
                string sType = this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                SetDefaultColorsToRow(this.dgvControls.Rows[e.RowIndex], sType);
                RefreshCtrlColors();
            }
            else if (e.ColumnIndex == nIndexOfNameColumn || e.ColumnIndex == nIndexOfCaptionColumn)
            {
            }
            else if (e.ColumnIndex == nIndexOfBorderColorColumn || e.ColumnIndex == nIndexOfHoverColorColumn)
            {                
                CheckDesignWarning();
            }

            // Any exception raised while rebuilding the preview is discarded, so the cell edit
            // still completes.
            try
            {
                ResetPreview();
            }
            catch
            { }
        }

        /// <summary>
        /// Compares every pair once, each index with every later one, ignoring case, and returns at
        /// the first match. "Label1" and "label1" count as duplicates. Lists of zero or one entry
        /// give false.
        /// </summary>
        private bool CheckIfDuplicateName(List<PropertiesOfControl> lstPropertiesOfControl)
        {
            int nSize = lstPropertiesOfControl.Count;
            for (int nOuter = 0; nOuter < nSize - 1; nOuter++)
            {
                for (int nInner = nOuter + 1; nInner < nSize; nInner++)
                {
                    if (lstPropertiesOfControl[nOuter].name.ToLower() == lstPropertiesOfControl[nInner].name.ToLower())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A control name is rejected with a message when it is empty, when its first character is
        /// numeric, or when StringUtils.IsValidControlName refuses it. The checks stop at the first
        /// failure, so only one message shows. Emptiness is tested first because Substring(0, 1)
        /// throws on "".
        /// </summary>
        private bool CheckIfValidControlName(string strName)
        {
            if (strName == "") // No  name.
            {
                MessageBox.Show(ValneTec.Properties.Resources.Invalid_control_name_Please_ch, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return false;
            }

            string firstChar = strName.Substring(0, 1);
            if (StringUtils.IsNumeric(firstChar))
            {
                MessageBox.Show(ValneTec.Properties.Resources.Invalid_control_name_Please_ch, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return false;
            }

            if (StringUtils.IsValidControlName(strName) == false)
            {
                MessageBox.Show(ValneTec.Properties.Resources.Invalid_control_name_Please_ch, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same three checks as for control names, but with the variable-name message.
        /// </summary>
        private bool CheckIfValidVarName(string strName)
        {
            if (strName == "") // No name
            {
                MessageBox.Show(ValneTec.Properties.Resources.Invalid_variable_name_Please_c, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return false;
            }

            string firstChar = strName.Substring(0, 1);
            if (StringUtils.IsNumeric(firstChar))
            {
                MessageBox.Show(ValneTec.Properties.Resources.Invalid_variable_name_Please_c, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return false;
            }

            if (StringUtils.IsValidControlName(strName) == false)
            {
                MessageBox.Show(ValneTec.Properties.Resources.Invalid_variable_name_Please_c, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Classifies each output value through StringUtils.CheckOutput and stores the result in
        /// outputtype. A negative result turns the matching grid output cell red and makes the
        /// method return true. The counter n walks grid rows in step with the list, so the list is
        /// expected to hold one entry per row, in grid order.
        /// </summary>
        private bool CheckIfInvalidOutput(List<PropertiesOfControl> lstPropertiesOfControl)
        {
            bool bCancel = false;
            int n = 0;

            foreach (PropertiesOfControl propOfControl in lstPropertiesOfControl)
            {
                string strValue = propOfControl.outputvalue;

                propOfControl.outputtype = StringUtils.CheckOutput(propOfControl.outputvalue);
                if (propOfControl.outputtype < 0)  // Invalid output
                {
                    this.dgvControls.Rows[n].Cells[nIndexOfOutputColumn].Style.ForeColor = Color.Red;
                    bCancel = true;
                }
                else
                {
                    this.dgvControls.Rows[n].Cells[nIndexOfOutputColumn].Style.ForeColor = Color.Black;
                }

                n++;
            }

            return bCancel;
        }

        /// <summary>
        /// Returns the name itself when no control uses it; otherwise returns the first of name1,
        /// name2 and so on that no control uses, ignoring case. With controls "btnOk" and "BTNOK1"
        /// present, the result is "btnOk2". This keeps the generated OK and Cancel buttons from
        /// clashing with user controls.
        /// </summary>
        private string MakeControlNameWithoutDuplicate(List<PropertiesOfControl> lstPropertiesOfControl, string name)
        {
            string strNewCtrlName = name;

            int n = 0;
            while (true)
            {
                bool bFound = false;

                if (n == 0)
                {
                    strNewCtrlName = name;
                }
                else
                {
                    strNewCtrlName = name + n.ToString();
                }

                foreach (PropertiesOfControl propOfControl in lstPropertiesOfControl)
                {
                    if (propOfControl.name.ToLower() == strNewCtrlName.ToLower())
                    {
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                {
                    break;
                }

                n += 1;
            }

            return strNewCtrlName;
        }
        
        /// <summary>
        /// Computes the form height needed to stack the controls. Starting at MarginTop, each
        /// control adds its default height plus LineSpace; below the last one come another
        /// LineSpace, then LineSpace, a button height and MarginBottom, with 100 as the floor. For
        /// two controls of height h, the result is MarginTop + 2(h + LineSpace) + 2·LineSpace +
        /// button height + MarginBottom. With no controls, the start value 126 is used instead. The
        /// method also writes positions into each entry.
        /// </summary>
        private int GetAutoHeight(List<PropertiesOfControl> lstPropertiesOfControl, int nWidth, int nHeight)
        {
            int nNewWidth = nWidth - UserFormDefaultOption.WidthGap;
            int nNewHeight = nHeight - UserFormDefaultOption.HeightGap;

            int left = UserFormDefaultOption.MarginLeft;
            int top = UserFormDefaultOption.MarginTop;
            int nMarginBottom = UserFormDefaultOption.MarginBottom;
            int nLineSpace = UserFormDefaultOption.LineSpace;

            int nButtonHeight = UserFormDefaultOption.GetDefaultSize(VBACtrlNames.CommandButton, false).height;

            int table_height = nNewHeight - UserFormDefaultOption.TitleHeight - UserFormDefaultOption.MarginBottom - (nLineSpace / 2) - (nButtonHeight * 2);
            int nLastTop = 126;
            int nDefaultBottom = 100;

            foreach (PropertiesOfControl propOfControl in lstPropertiesOfControl)
            {
                CtrlSize size = GetControlSize(propOfControl.type, nWidth);

                propOfControl.left = left;
                propOfControl.top = top;
                propOfControl.width = size.width;
                propOfControl.height = size.height;

                if (propOfControl.type == VBACtrlNames.Label || propOfControl.type == VBACtrlNames.CheckBox || propOfControl.type == VBACtrlNames.OptionButton || propOfControl.type == VBACtrlNames.ToggleButton || propOfControl.type == VBACtrlNames.CommandButton)
                {
                    // Nothing to do
                }
                else if (propOfControl.type == VBACtrlNames.TextBox || propOfControl.type == VBACtrlNames.ComboBox)
                {
                    // Text boxes and combo boxes span the usable width minus the left margin on
                    // both sides; other types keep their default width. A usable width of 220 with
                    // a margin of 10 gives 200.
                    propOfControl.width = nNewWidth - (left * 2);
                }
                else if (propOfControl.type == VBACtrlNames.ListBox || propOfControl.type == VBACtrlNames.Image)
                {
                }

                top += propOfControl.height + nLineSpace;
                nLastTop = top + nLineSpace;
            }

            nNewHeight = nLastTop + nLineSpace + nButtonHeight + nMarginBottom;
            nDefaultBottom = Math.Max(nNewHeight, nDefaultBottom);

            return nDefaultBottom;
        }
        
        /// <summary>
        /// Places controls top-down as GetAutoHeight does, but for a fixed height. table_height is
        /// the form height less the gap, the title, the bottom margin, half a line space and two
        /// button heights. A control's top never goes past it, so extra controls pile up at that
        /// line instead of leaving the form. The out value is the top of the OK/Cancel row. The
        /// list passed in is changed in place and returned.
        /// </summary>
        private List<PropertiesOfControl> SetAutoPosition(List<PropertiesOfControl> lstPropertiesOfControl, int nWidth, int nHeight, out int nLastTop)
        {
            int nNewWidth = nWidth - UserFormDefaultOption.WidthGap;
            int nNewHeight = nHeight - UserFormDefaultOption.HeightGap;

            int left = UserFormDefaultOption.MarginLeft;
            int top = UserFormDefaultOption.MarginTop;
            int nLineSpace = UserFormDefaultOption.LineSpace;
            int nButtonHeight = UserFormDefaultOption.GetDefaultSize(VBACtrlNames.CommandButton, false).height;

            int table_height = nNewHeight - UserFormDefaultOption.TitleHeight - UserFormDefaultOption.MarginBottom - (nLineSpace / 2) - (nButtonHeight * 2);
            nLastTop = Math.Min(table_height, 126);

            foreach (PropertiesOfControl propOfControl in lstPropertiesOfControl)
            {
                CtrlSize size = GetControlSize(propOfControl.type, nWidth);

                propOfControl.left = left;
                propOfControl.top = top;
                propOfControl.width = size.width;
                propOfControl.height = size.height;

                if (propOfControl.type == VBACtrlNames.Label || propOfControl.type == VBACtrlNames.CheckBox || propOfControl.type == VBACtrlNames.OptionButton || propOfControl.type == VBACtrlNames.ToggleButton || propOfControl.type == VBACtrlNames.CommandButton)
                {
                    // Nothing to do
                }
                else if (propOfControl.type == VBACtrlNames.TextBox || propOfControl.type == VBACtrlNames.ComboBox)
                {
                    // Same width rule as in GetAutoHeight: text and combo boxes fill the usable
                    // width between equal margins.
                    propOfControl.width = nNewWidth - (left * 2);
                }
                else if (propOfControl.type == VBACtrlNames.ListBox || propOfControl.type == VBACtrlNames.Image)
                {
                }

                // Example: with table_height 100, a control at top 90 with height 20 and a
                // LineSpace of 6 sets the next top to min(100, 116) = 100.
                top = Math.Min(table_height, top + propOfControl.height + nLineSpace);
                nLastTop = top + nLineSpace;
            }

            // The OK/Cancel row starts at table_height plus LineSpace plus the button height, and
            // never above table_height.
            nLastTop = Math.Max(table_height + nLineSpace + nButtonHeight, table_height);

            return lstPropertiesOfControl;
        }        

        /// <summary>
        /// Reads a size box as an int. nDefault is used when the value is zero or less;
        /// CreateUserForm passes 240 for the width and 180 for the height.
        /// </summary>
        private int GetValueFromText(NumericUpDown ctrlNum, int nDefault)
        {
            int nValue = (int)ctrlNum.Value;
            if (nValue <= 0)
                nValue = nDefault;
            return nValue;
        }
        
        /// <summary>
        /// Returns the size UserFormDefaultOption gives for the type. nWidth does not change the
        /// result, and bDefault is passed through.
        /// </summary>
        private CtrlSize GetControlSize(string type, int nWidth, bool bDefault = false)
        {
            int left = UserFormDefaultOption.MarginLeft;
            int top = UserFormDefaultOption.MarginTop;
            int nLineSpace = UserFormDefaultOption.LineSpace;
            
            CtrlSize size = UserFormDefaultOption.GetDefaultSize(type, bDefault);

            return size;
        }

        /// <summary>
        /// Starts from the type's default colors and overrides them with what the row shows; each
        /// color lives in its cell's background, not in the cell value. Border and hover cells that
        /// are check boxes also tell whether that color is switched on. "N/A" text cells keep the
        /// defaults' flags.
        /// </summary>
        private ColorsOfControl ExtractColorsFromRow(DataGridViewRow row)
        {
            DataGridViewCell cell;

            string strType = row.Cells[nIndexOfTypeColumn].Value.ToString();
            ColorsOfControl colors = ControlDefaultColors.GetDefaultColors(strType);

            colors.backcolor = row.Cells[nIndexOfBackColorColumn].Style.BackColor;
            
            cell = row.Cells[nIndexOfBorderColorColumn];            
            colors.bordercolor = cell.Style.BackColor;
            if (cell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                colors.bCheckedBorderColor = Convert.ToBoolean(cell.Value);
            }

            colors.forecolor = row.Cells[nIndexOfForeColorColumn].Style.BackColor;

            cell = row.Cells[nIndexOfHoverColorColumn];
            colors.hovercolor = cell.Style.BackColor;
            if (cell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                colors.bCheckedHoverColor = Convert.ToBoolean(cell.Value);
            }
            
            return colors;
        }        

        /// <summary>
        /// Validates the form name and turns every named grid row into a PropertiesOfControl. It
        /// then sizes and lays them out and adds an OK and a Cancel button. The result either
        /// refreshes the preview (bPreview) or, in design mode, goes to connect.AddNewForm, after
        /// which the builder closes. bAllControl is only passed on to the preview.
        /// </summary>
        private void CreateUserForm(bool bPreview = false, bool bAllControl = false)
        {
            // Refreshes the red/black state of the name box, which the conflict test below reads.
            CheckFormName();

            string strNewFormName = this.txtFormName.Text.Trim().Replace(" ", "");
            string strNewTitle = this.txtFormTitle.Text.Trim();

            if (strNewFormName == "") // No form name
            {
                MessageBox.Show(ValneTec.Properties.Resources.Please_input_the_UserForm_Name, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return;
            }

            // Check if formname exists already.
            if (this.txtFormName.ForeColor == Color.Red)
            {
                MessageBox.Show(ValneTec.Properties.Resources.Name_conflicts_with_existing_m + Environment.NewLine + ValneTec.Properties.Resources.Please_change_the_UserForm_Nam, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                return;
            }

            // The custom style keeps the user's colors and font. The two presets replace form,
            // control and button colors with ControlDefaultColors' set for that style, and fix the
            // font name.
            UserFormUIStyle style = UserFormUIStyle.Custom;
            if (this.optSetToVBADefault.Checked)
            {
                style = UserFormUIStyle.VBADefault;
            }
            else if (this.optSetToExcelOnlineUI.Checked)
            {
                style = UserFormUIStyle.ExcelOnlineUI;
            }

            // Prepare data to create controls            
            List<PropertiesOfControl> lstPropertiesOfControl = new List<PropertiesOfControl>();            
            // Rows with an empty name are skipped, including the grid's trailing new-row line, so
            // the list can be shorter than the grid.
            foreach (DataGridViewRow row in this.dgvControls.Rows)
            {         
                if (row.Cells[nIndexOfNameColumn].Value == null || row.Cells[nIndexOfNameColumn].Value.ToString().Trim() == "")
                    continue;

                string strCtrlType = row.Cells[nIndexOfTypeColumn].Value.ToString().Trim();
                string strCtrlName = row.Cells[nIndexOfNameColumn].Value.ToString().Trim();
                strCtrlName = strCtrlName.Replace(" ", "");

                // listindex comes from the initial value cell's Tag, which SetRangeText sets, or
                // is -1 when there is none. outputtype is 0 for "Variable" and 1 for anything
                // else.
                PropertiesOfControl propOfControl = new PropertiesOfControl
                {
                   name = strCtrlName,
                   type = strCtrlType,
                   caption = row.Cells[nIndexOfCaptionColumn].Value == null ? "" : row.Cells[nIndexOfCaptionColumn].Value.ToString().Trim(),
                   initialvalue = row.Cells[nIndexOfInitialValueColumn].Value == null ? "" : row.Cells[nIndexOfInitialValueColumn].Value.ToString().Trim(),
                   listindex = row.Cells[nIndexOfInitialValueColumn].Tag == null ? -1 : (int)row.Cells[nIndexOfInitialValueColumn].Tag,
                   outputtype = (row.Cells[nIndexOfOutputTypeColumn].Value.ToString() == "Variable" ? 0 : 1),
                   outputvalue = row.Cells[nIndexOfOutputColumn].Value == null ? "" : row.Cells[nIndexOfOutputColumn].Value.ToString().Trim(),
                   colors = this.ExtractColorsFromRow(row),                    
                };

                if (style != UserFormUIStyle.Custom)
                {
                    // Except form itself.
                    propOfControl.colors = ControlDefaultColors.GetControlColors(strCtrlType, style);
                }

                // Check boxes and option buttons get the Sunken effect, except under the Excel
                // Online style, which uses Flat.
                if (strCtrlType == VBACtrlNames.CheckBox || strCtrlType == VBACtrlNames.OptionButton)
                {
                    if (style == UserFormUIStyle.Custom)
                    {
                        propOfControl.specialeffect = UserFormControlSpecialEffect.Sunken;
                    }
                    else if (style == UserFormUIStyle.ExcelOnlineUI)
                    {
                        propOfControl.specialeffect = UserFormControlSpecialEffect.Flat;
                    }
                    else
                    {                        
                        propOfControl.specialeffect = UserFormControlSpecialEffect.Sunken;
                    }
                }

                lstPropertiesOfControl.Add(propOfControl);
            }
            
            // With both size boxes at their minimum, the form is 240 by 180 points before any auto
            // height.
            int nWidth = GetValueFromText(this.numWidth, 240);
            int nHeight = GetValueFromText(this.numHeight, 180);

            // With auto height on, the typed height is replaced by the stacked height of the
            // controls, and SetAutoPosition then lays them out against that height.
            if (this.chkAutoHeight.Checked == true)
            {
                nHeight = GetAutoHeight(lstPropertiesOfControl, nWidth, nHeight);
            }

            int nLastTop;
            lstPropertiesOfControl = SetAutoPosition(lstPropertiesOfControl, nWidth, nHeight, out nLastTop);

            // Button names avoid user controls: if a row is named "btnOk", the OK button becomes
            // "btnOk1".
            string strOkName = MakeControlNameWithoutDuplicate(lstPropertiesOfControl, "btnOk");
            string strCancelName = MakeControlNameWithoutDuplicate(lstPropertiesOfControl, "btnCancel");

            Color foreColor = this.cpForeColor.Color; // Form's forecolor
            Color backColor = this.cpBackColor.Color; // Form's backcolor
            Color borderColor = this.cpBorderColor.Color; // Form's borderColor

            if (style != UserFormUIStyle.Custom)
            {
                ColorsOfControl colors = ControlDefaultColors.GetFormColors(style);
                foreColor = colors.forecolor;
                backColor = colors.backcolor;
                borderColor = colors.bordercolor;
            }

            // The host receives colors as integers from ColorUtils.ColorToInt, while the preview
            // gets the Color values.
            int nForeColor = ColorUtils.ColorToInt(foreColor);
            int nBackColor = ColorUtils.ColorToInt(backColor);
            int nBorderColor = ColorUtils.ColorToInt(borderColor);

            string strFontName = this.cbxFontName.Text;
            if (style == UserFormUIStyle.VBADefault)
            {
                strFontName = "Tahoma";
            }
            else if (style == UserFormUIStyle.ExcelOnlineUI)
            {
                strFontName = "Calibri";
            }

            // The font size text comes from the fixed list filled in Load.
            int nFontSize = Convert.ToInt32(this.cbxFontSize.Text);

            List<PropertiesOfControl> lstCmdBtnPropOfControl = new List<PropertiesOfControl>();
            CtrlSize btnSize = GetControlSize(VBACtrlNames.CommandButton, nWidth, true);

            // OK sits left of Cancel, both at the row top from SetAutoPosition. Cancel's left edge
            // is width − MarginRight − button width, and OK's is a further GapOfOkCancel + button
            // width to the left. With width 240, MarginRight 10, a gap of 6 and a button width of
            // 72, Cancel starts at 158 and OK at 80.
            PropertiesOfControl okBtnPropOfControl =  new PropertiesOfControl
            {
                left = (nWidth - UserFormDefaultOption.MarginRight - UserFormDefaultOption.GapOfOkCancel - (btnSize.width * 2)),
                top = nLastTop,
                width = btnSize.width,
                height = btnSize.height,
                name = strOkName,
                type = VBACtrlNames.CommandButton,
                colors = ControlDefaultColors.GetDefaultColors(VBACtrlNames.CommandButton),
                fontname = strFontName,
                fontsize = nFontSize,
            };

            if (style != UserFormUIStyle.Custom)
            {
                okBtnPropOfControl.colors = ControlDefaultColors.GetControlColors(VBACtrlNames.CommandButton, style);
            }

            lstCmdBtnPropOfControl.Add(okBtnPropOfControl);

            PropertiesOfControl cancelBtnPropOfControl = new PropertiesOfControl
            {
                left = (nWidth - UserFormDefaultOption.MarginRight - btnSize.width),
                top = nLastTop,
                width = btnSize.width,
                height = btnSize.height,
                name = strCancelName,
                type = VBACtrlNames.CommandButton,
                colors = ControlDefaultColors.GetDefaultColors(VBACtrlNames.CommandButton),
                fontname = strFontName,
                fontsize = nFontSize
            };

            if (style != UserFormUIStyle.Custom)
            {
                cancelBtnPropOfControl.colors = ControlDefaultColors.GetControlColors(VBACtrlNames.CommandButton, style);
            }
            lstCmdBtnPropOfControl.Add(cancelBtnPropOfControl);

            // The preview window is created once and gets its controls from CreateControls; later
            // calls only update it through ResetProperties. The builder becomes its owner.
            if (bPreview)
            {
                if (this.dlgPreviewUserForm == null)
                {
                    dlgPreviewUserForm = new FrmPreviewUserForm();
                    dlgPreviewUserForm.Init(this.connect, this.workbook);

                    dlgPreviewUserForm.CreateControls(lstPropertiesOfControl, lstCmdBtnPropOfControl);
                }

                dlgPreviewUserForm.ResetProperties(strNewFormName, strNewTitle, lstPropertiesOfControl, lstCmdBtnPropOfControl, foreColor, backColor, borderColor, strFontName, nFontSize, nWidth, nHeight, bAllControl);
                // After the preview is resized, it is moved back to the builder's right edge.
                this.ResetPositionPreviewUserForm();

                dlgPreviewUserForm.Visible = false; // To prevent from being blinked.
                dlgPreviewUserForm.Show(this); // set owner window to main form.
                dlgPreviewUserForm.Visible = true;
            }
            else
            {
                // Creation works only while the host reports design mode; otherwise a message is
                // shown and nothing changes.
                if (this.connect.IsDesignMode() == true)
                {
                    dlgPreviewUserForm.Hide();                                     
                    // Display options come from the location and modeless settings. Left and Top
                    // are passed even when automatic location or centering is on.
                    UserFormDisplayOptions displayOptions = new UserFormDisplayOptions()
                    {
                        bAutoLocation = this.chkAutoLocation.Checked,
                        bCenterOnScreen = this.chkCenterOnScreen.Checked,
                        bModeless = this.chkModeless.Checked, 
                        Left = (int)this.numLeft.Value,
                        Top = (int)this.numTop.Value,
                    };

                    this.connect.AddNewForm(strNewFormName, strNewTitle, lstPropertiesOfControl, lstCmdBtnPropOfControl, nForeColor, nBackColor, nBorderColor, strFontName, nFontSize, nWidth, nHeight, displayOptions);                    
                    // Because FormClosing cancels ordinary closes, this only hides the builder
                    // unless ForceClose was used.
                    this.Close();                    
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ValneTec.Properties.Resources.It_s_possible_on_design_mode);
                }
            }
        }        

        /// <summary>
        /// Clears all rows and the type list, then restores font, size and form colors.
        /// SelectedIndex 2 picks the third size entry, 10, from 8, 9, 10, 11, 12, 14.
        /// </summary>
        private void InitSettings()
        {
            if (this.dgvControls.Rows != null)
                this.dgvControls.Rows.Clear();

            lstType.Clear();

            this.cbxFontName.Text = "Calibri";
            this.cbxFontSize.SelectedIndex = 2;
            this.numWidth.Value = 240;
            this.numHeight.Value = 180;
            this.cpForeColor.Color = SystemColors.ControlText;
            this.cpBackColor.Color = SystemColors.ButtonFace;
            this.cpBorderColor.Color = SystemColors.ButtonFace;
        }

        /// <summary>
        /// Resets everything: a fresh default name set while name checking is off, cleared settings
        /// and grid, an empty preview, then the custom UI style. The preview is rebuilt before the
        /// style switch. Switching to custom triggers its own refresh only when custom was not
        /// already selected.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {            
            this.bIsCheckFormNameAndTitleChanged = false;
            InitializeFormName();
            this.bIsCheckFormNameAndTitleChanged = true;

            InitSettings();

            if (dlgPreviewUserForm != null)
            {
                dlgPreviewUserForm.ClearControls();
            }
            CreateUserForm(true);

            this.optCustomUI.Checked = true;
        }

        /// <summary>
        /// Returns CtrlName followed by the smallest number from 1 that no other row uses as its
        /// name, and puts that number in nIndex. The comparison is exact and case-sensitive;
        /// skipRow (or -1 for none) lets a row ignore its own name. With rows named Label1 and
        /// Label2, the result is "Label3" and nIndex is 3.
        /// </summary>
        private string GetDefaultName(string CtrlName, int skipRow, out int nIndex)
        {
            int nNumber = 1;
            string strName = string.Format("{0}{1}", CtrlName, nNumber);
            while (true)
            {
                bool bFound = false;
                foreach (DataGridViewRow row in this.dgvControls.Rows)
                {
                    if (row.Index == skipRow)
                        continue;

                    if (row.Cells[nIndexOfNameColumn].Value != null && row.Cells[nIndexOfNameColumn].Value.ToString() == strName)
                    {
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                {
                    break;
                }

                nNumber += 1;
                strName = string.Format("{0}{1}", CtrlName, nNumber);
            }

            nIndex = nNumber;
            return strName;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Draws the delete column itself: default cell painting first, then the delete icon at
        /// half size, centered in the cell. Setting Handled stops the grid from painting the button
        /// over the icon. Header cells are left to the grid.
        /// </summary>
        private void dgvControls_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == nIndexOfDeleteColumn)
            {
                Rectangle rect = e.CellBounds;

                e.Paint(rect, DataGridViewPaintParts.All);
                Bitmap img = Properties.Resources.delete_icon;

                // Example: in a 40×20 cell with a 32×32 icon, the 16×16 image starts 12 and 2
                // pixels in while pressed, or 11 and 1 when not pressed.
                int pushed = this.bMouseDown ? 0 : -1;
                int img_width = img.Width / 2;
                int img_height = img.Height / 2;
                int img_left = rect.Left + (rect.Width - img_width) / 2 + pushed;
                int img_top = rect.Top + (rect.Height - img_height) / 2 + pushed;
                
                e.Graphics.DrawImage(img, new Rectangle(img_left, img_top, img_width, img_height));

                e.Handled = true;
            }
        }

        /// <summary>
        /// The pressed state is set only for the delete column; CellMouseUp clears it for any cell.
        /// </summary>
        private void dgvControls_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == nIndexOfDeleteColumn)
            {
                this.bMouseDown = true;
            }
        }

        private void dgvControls_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.bMouseDown = false;
        }

        /// <summary>
        /// Keeps the selection from hiding what cells show. Delete cells select as white, color
        /// cells keep their own background so the swatch stays visible, gray (locked) cells stay
        /// gray, and the rest use light blue; text keeps its own color.
        /// </summary>
        private void dgvControls_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == nIndexOfDeleteColumn)
            {
                e.CellStyle.SelectionBackColor = Color.White;
                e.CellStyle.SelectionForeColor = Color.White;
                DataGridViewButtonCell cell = (DataGridViewButtonCell)e.Value;
            }
            else
            {
                if (e.ColumnIndex == nIndexOfBackColorColumn || e.ColumnIndex == nIndexOfBorderColorColumn || e.ColumnIndex == nIndexOfForeColorColumn || e.ColumnIndex == nIndexOfHoverColorColumn)
                {
                    e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                }
                else
                {
                    if (e.CellStyle.BackColor == Color.LightGray)
                    {
                        e.CellStyle.SelectionBackColor = Color.LightGray;
                    }
                    else
                    {
                        e.CellStyle.SelectionBackColor = Color.LightBlue;
                    }                
                }

                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        /// <summary>
        /// Check-box cell used where a border or hover color can be switched on or off.
        /// </summary>
        private DataGridViewCheckBoxCell NewDataGridViewCheckBoxCell()
        {            
            DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell() { FlatStyle = FlatStyle.System };
            return cell;
        }

        /// <summary>
        /// Resets every selected row to its type's default colors, then reloads the pickers.
        /// </summary>
        private void btnResetAsDefaultColors_Click(object sender, EventArgs e)
        {
            if (this.dgvControls.Rows != null)
            {
                DataGridViewSelectedRowCollection selectedRows = dgvControls.SelectedRows;                
                foreach (DataGridViewRow row in selectedRows)
                {
                    string strType = row.Cells[nIndexOfTypeColumn].Value.ToString();
                    SetDefaultColorsToRow(row, strType);
                }
            }
            RefreshCtrlColors();            
        }

        /// <summary>
        /// Writes a type's default colors into a row. The back color cell shows the color and is
        /// read-only. When a border or hover color is available, its cell becomes a check box
        /// tinted with the color and ticked per the defaults; otherwise it becomes a gray,
        /// read-only "N/A" text cell. RefreshCtrlColors later tests these cell types to decide
        /// which pickers apply, so the cell type is the record of availability.
        /// </summary>
        private void SetDefaultColorsToRow(DataGridViewRow row, string strType)
        {
            ColorsOfControl colors = ControlDefaultColors.GetDefaultColors(strType);
            DataGridViewCell cell;
            DataGridViewCheckBoxCell cellCheck = null;

            // For backcolor
            cell = row.Cells[nIndexOfBackColorColumn];
            cell.Style.BackColor = colors.backcolor;
            cell.ReadOnly = true;

            // For bordercolor
            cell = row.Cells[nIndexOfBorderColorColumn];
            cell.ReadOnly = false;
            if (colors.bAvailableBorderColor)
            {
                // A text cell is replaced by a new check-box cell; a cell that already is a check
                // box is reused.
                if (cell.GetType() == typeof(DataGridViewTextBoxCell))
                {
                    cellCheck = NewDataGridViewCheckBoxCell();                    
                    row.Cells[nIndexOfBorderColorColumn] = cellCheck;
                }
                else
                {
                    cellCheck = (DataGridViewCheckBoxCell)cell;
                }

                if (cellCheck != null)
                {
                    cellCheck.Style.BackColor = colors.bordercolor;
                    cellCheck.Style.SelectionBackColor = colors.bordercolor;
                    cellCheck.Value = colors.bCheckedBorderColor;
                }
            }
            else
            {
                cell.Style.BackColor = Color.LightGray;
                if (cell.GetType() == typeof(DataGridViewCheckBoxCell))
                {
                    cell = new DataGridViewTextBoxCell();
                    row.Cells[nIndexOfBorderColorColumn] = cell;
                }
                cell.Value = "N/A";
                cell.ReadOnly = true;
            }

            // For forcolor
            cell = row.Cells[nIndexOfForeColorColumn];
            cell.ReadOnly = true;
            // The fore color cell is never a check box; an unavailable fore color is only grayed
            // and marked "N/A", and its cell type stays the same.
            if (colors.bAvailableForeColor)
            {
                cell.Style.BackColor = colors.forecolor;
            }
            else
            {                
                cell.Style.BackColor = Color.LightGray;                
                cell.Value = "N/A";
            }

            // For hovercolor
            cell = row.Cells[nIndexOfHoverColorColumn];
            cell.ReadOnly = false;
            if (colors.bAvailableHoverColor)
            {
                if (cell.GetType() == typeof(DataGridViewTextBoxCell))
                {
                    cellCheck = NewDataGridViewCheckBoxCell();                    
                    row.Cells[nIndexOfHoverColorColumn] = cellCheck;
                }
                else
                {
                    cellCheck = (DataGridViewCheckBoxCell)cell;
                }

                if (cellCheck != null)
                {
                    cellCheck.Style.BackColor = colors.hovercolor;
                    cellCheck.Style.SelectionBackColor = colors.hovercolor;
                    cellCheck.Value = colors.bCheckedHoverColor;
                }
            }
            else
            {
                cell.Style.BackColor = Color.LightGray;
                if (cell.GetType() == typeof(DataGridViewCheckBoxCell))
                {
                    cell = new DataGridViewTextBoxCell();
                    row.Cells[nIndexOfHoverColorColumn] = cell;
                }
                cell.Value = "N/A";
                cell.ReadOnly = true;
            }
        }

        private void dgvControls_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A click on the name cell of the new-row line adds a Label row with a default name,
        /// caption and colors, and moves to its name. A click on an output or initial value cell of
        /// a real row shows the matching range button beside that cell. Any other click hides both
        /// buttons and reloads the color pickers for the selection.
        /// </summary>
        private void dgvControls_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            nRowIndexClicked = e.RowIndex;
            nColumnIndexClicked = e.ColumnIndex;

            // The last row is the grid's new-row line.
            if (e.RowIndex == this.dgvControls.Rows.Count - 1)
            {
                if (e.ColumnIndex == nIndexOfNameColumn)
                {                    
                    string strCtrlType = VBACtrlNames.Label;
                    string strCtrlName;

                    int nIndex;
                    strCtrlName = GetDefaultName(strCtrlType, -1, out nIndex);

                    // Rows.Add inserts the row before the new-row line and raises RowsAdded while
                    // nColumnIndexClicked still names this column. That handler therefore sets up
                    // the row first (output type choices, type list entry, preview control), and
                    // the code below then sets name, caption and cell states again.
                    nAddedRowIndex = this.dgvControls.Rows.Add();
                    DataGridViewRow newRow = this.dgvControls.Rows[nAddedRowIndex];
                    
                    newRow.Cells[nIndexOfNameColumn].Value = strCtrlName;
                    newRow.Cells[nIndexOfTypeColumn].Value = strCtrlType;

                    if (strCtrlType == VBACtrlNames.Label || strCtrlType == VBACtrlNames.CheckBox || strCtrlType == VBACtrlNames.OptionButton || 
                        strCtrlType == VBACtrlNames.ToggleButton || strCtrlType == VBACtrlNames.CommandButton)
                    {
                        newRow.Cells[nIndexOfCaptionColumn].Value = strCtrlName;
                    }

                    newRow.Cells[nIndexOfNameColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfNameColumn].ReadOnly = false;
                    
                    newRow.Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfInitialValueColumn].ReadOnly = true;

                    newRow.Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfOutputTypeColumn].ReadOnly = false;
                    newRow.Cells[nIndexOfOutputColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfOutputColumn].ReadOnly = false;

                    SetDefaultColorsToRow(newRow, strCtrlType);
                    ColorsOfControl colors = ControlDefaultColors.GetDefaultColors(strCtrlType);
                    RefreshCtrlColors(colors);

                    this.dgvControls.Refresh();
                    this.dgvControls.Update();
                    
                    // Moves to the new row's name cell; the grid uses EditOnEnter editing.
                    this.dgvControls.CurrentCell = dgvControls.Rows[nAddedRowIndex].Cells[nIndexOfNameColumn];

                    ResetPreview();
                }
            }
            else
            {
                // Real rows run from 0 to Count − 2.
                if (e.RowIndex >= 0 && e.RowIndex <= this.dgvControls.Rows.Count - 2)
                {
                    // A "Range" output shows the output range button level with the cell's top.
                    // Returning early keeps the button visible.
                    if (e.ColumnIndex == nIndexOfOutputColumn)
                    {
                        if (!this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].ReadOnly)
                        {
                            string strVarType = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputTypeColumn].Value.ToString();

                            if (strVarType == "Range")
                            {
                                nRowIndexClicked = e.RowIndex;
                                nColumnIndexClicked = nIndexOfOutputColumn;

                                System.Drawing.Rectangle rect = this.dgvControls.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                                this.btnSelectOutputRange.Top = this.dgvControls.Top + rect.Top;
                                this.btnSelectOutputRange.Visible = true;
                                this.btnSelectInitialValueRange.Visible = false;
                                return;
                            }
                        }
                    }
                    else if (e.ColumnIndex == nIndexOfInitialValueColumn)
                    {
                        // TextBox rows always offer the initial value button; ComboBox and ListBox
                        // rows offer it only when the cell is editable. A Tag of 0 tells
                        // btnSelectRange_Click that this is not the output button.
                        string sType = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfTypeColumn].Value.ToString();

                        if (sType == VBACtrlNames.TextBox)
                        {                            
                            System.Drawing.Rectangle rect = this.dgvControls.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                            this.btnSelectInitialValueRange.Top = this.dgvControls.Top + rect.Top;
                            this.btnSelectInitialValueRange.Visible = true;
                            this.btnSelectInitialValueRange.Tag = 0;

                            this.btnSelectOutputRange.Visible = false;
                            return;
                        }
                        else if (sType == VBACtrlNames.ComboBox || sType == VBACtrlNames.ListBox)
                        {
                            if (!this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfInitialValueColumn].ReadOnly)
                            {
                                System.Drawing.Rectangle rect = this.dgvControls.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                                this.btnSelectInitialValueRange.Top = this.dgvControls.Top + rect.Top;
                                this.btnSelectInitialValueRange.Visible = true;
                                this.btnSelectInitialValueRange.Tag = 0;

                                this.btnSelectOutputRange.Visible = false;
                                return;
                            }
                        }
                    }
                }
            }

            // Reached when the click needs no range button.
            btnSelectInitialValueRange.Visible = false;
            btnSelectOutputRange.Visible = false;
            RefreshCtrlColors();
        }        

        /// <summary>
        /// Opens the value dialog for the remembered cell with its current text and list index; the
        /// index kept in the cell's Tag is passed one higher, so "none" (-1) becomes 0. The
        /// application window is brought forward by its caption, the builder and preview are
        /// hidden, and the dialog is shown modally. A sender Tag of 1 (the output button) turns on
        /// range mode. Nothing happens without a workbook or for a read-only cell.
        /// </summary>
        private void btnSelectRange_Click(object sender, EventArgs e)
        {
            Button btnSender = (Button)sender;            
            if (nColumnIndexClicked == nIndexOfOutputColumn || nColumnIndexClicked == nIndexOfInitialValueColumn)
            {
                string strCtrlType = this.dgvControls.Rows[nRowIndexClicked].Cells[nIndexOfTypeColumn].Value.ToString();

                if (this.workbook != null)
                {
                    if (!this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].ReadOnly)
                    {
                        string strVariable = this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Value == null ? "" : this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Value.ToString();
                        int nListIndex = this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Tag == null ? -1 : (int)this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Tag;
                        nListIndex += 1;

                        FrmSetValues dlgSetValue = new FrmSetValues(this, nColumnIndexClicked, strCtrlType, strVariable, this.connect, this.workbook, nListIndex);

                        API.ShowWindow(this.workbook.Application.Caption);

                        int nIsRange;
                        // Tag may be the string "0" or "1" from InitializeComponent, or the int 0
                        // set in CellClick; ToString covers both.
                        bool res = int.TryParse(btnSender.Tag.ToString(), out nIsRange);

                        HideDlg();
                        dlgSetValue.ShowDlgModal(this, nIsRange == 1);
                    }
                }
            }
        }

        /// <summary>
        /// Hides the builder together with its preview.
        /// </summary>
        public void HideDlg()
        {
            this.Hide();
            if (this.dlgPreviewUserForm != null)
            {
                this.dlgPreviewUserForm.Hide();
            }
        }

        /// <summary>
        /// Shows the builder again at its saved position, owned by the host main window, and its
        /// preview too when preview is on.
        /// </summary>
        public void ShowDlg()
        {
            this.connect.RestoreFormLocation(this);

            System.Windows.Forms.IWin32Window form = connect.GetMainWindowHandle();
            this.Show(form);
            if (dlgPreviewUserForm != null)
            {
                if (this.chkPreview.Checked)
                    this.dlgPreviewUserForm.Show(this);
            }
        }
        
        /// <summary>
        /// Takes the result for the cell remembered by the last click: the range address when range
        /// mode was chosen, otherwise the values text. The list index, -1 by default, goes into the
        /// cell's Tag, where CreateUserForm reads it as listindex. The remembered cell is then
        /// cleared and both buttons hidden.
        /// </summary>
        public void SetRangeText(string strRange, string strValues, bool bIsRangeChecked, int nListIndex = -1)
        {           
            if (bIsRangeChecked)
            {
                this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Value = strRange;
            }
            else
            {
                this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Value = strValues;
            }
            this.dgvControls.Rows[nRowIndexClicked].Cells[nColumnIndexClicked].Tag = nListIndex; // Save selection info
            nRowIndexClicked = -1;
            nColumnIndexClicked = -1;
            this.btnSelectInitialValueRange.Visible = false;
            this.btnSelectOutputRange.Visible = false;
        }

        /// <summary>
        /// Check-box clicks are committed at once, so CellValueChanged fires on the click rather
        /// than when the cell is left. A delete click on a real row removes the same index from
        /// lstType, the preview and the grid, keeping the three aligned, and then reloads the
        /// pickers and the preview.
        /// </summary>
        private void dgvControls_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            DataGridViewCell cell = this.dgvControls.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.GetType() == typeof(DataGridViewCheckBoxCell))
            {
                this.dgvControls.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            
            if (e.ColumnIndex == nIndexOfDeleteColumn)
            {
                // The new-row line has nothing to delete.
                if (e.RowIndex == this.dgvControls.Rows.Count - 1)
                    return;

                lstType.RemoveAt(e.RowIndex);
                dlgPreviewUserForm.DeleteControl(e.RowIndex);
                this.dgvControls.Rows.RemoveAt(e.RowIndex);

                RefreshCtrlColors();
                ResetPreview();
            }
        }        

        /// <summary>
        /// The grid reuses its editing combo box, so each handler is removed before being added;
        /// otherwise it would run several times per change. The handler attached matches the column
        /// being edited.
        /// </summary>
        private void dgvControls_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                ComboBox cbxBox;

                if (dgvControls.CurrentCell.ColumnIndex == nIndexOfTypeColumn)
                {
                    cbxBox = (ComboBox)e.Control;
                    cbxBox.SelectedIndexChanged -= new EventHandler(cbxTypeColumn_SelectionChanged);
                    cbxBox.SelectedIndexChanged += new EventHandler(cbxTypeColumn_SelectionChanged);                    
                }
                else if (dgvControls.CurrentCell.ColumnIndex == nIndexOfOutputTypeColumn)
                {
                    cbxBox = (ComboBox)e.Control;
                    cbxBox.SelectedIndexChanged -= new EventHandler(cbxOutputTypeColumn_SelectionChanged);
                    cbxBox.SelectedIndexChanged += new EventHandler(cbxOutputTypeColumn_SelectionChanged);                    
                }
                else if (dgvControls.CurrentCell.ColumnIndex == nIndexOfInitialValueColumn)
                {
                    cbxBox = (ComboBox)e.Control;
                    cbxBox.SelectedIndexChanged -= new EventHandler(cbxInitialValueColumn_SelectionChanged);
                    cbxBox.SelectedIndexChanged += new EventHandler(cbxInitialValueColumn_SelectionChanged);                    
                }
            }
        }

        /// <summary>
        /// Copies the chosen item into the cell at once instead of waiting for the edit to end.
        /// Ignored when no clicked cell is remembered.
        /// </summary>
        private void cbxInitialValueColumn_SelectionChanged(object sender, EventArgs e)
        {
            if (nRowIndexClicked == -1)
                return;

            if (dgvControls.CurrentCell.ColumnIndex != nIndexOfInitialValueColumn)
                return;

            ComboBox cbxBox = (ComboBox)sender;
            dgvControls.CurrentCell.Value = cbxBox.Text;
        }
        
        /// <summary>
        /// Switches a row's output type and fills the output cell from the control's memory pair.
        /// "Variable" gets the stored variable name. "Range" gets the stored range, or the
        /// workbook's current selection when no range is stored. The type cell is written first, so
        /// the CellValueChanged raised by writing the output cell stores the value under the new
        /// type.
        /// </summary>
        private void cbxOutputTypeColumn_SelectionChanged(object sender, EventArgs e)
        {
            if (nRowIndexClicked == -1)
                return;

            if (dgvControls.CurrentCell.ColumnIndex != nIndexOfOutputTypeColumn)
                return;

            ComboBox cbxBox = (ComboBox)sender;

            string sCtrlName = this.dgvControls.Rows[nRowIndexClicked].Cells[nIndexOfNameColumn].Value.ToString();
            List<string> lstOutput;
            this.dicMemOutput.TryGetValue(sCtrlName, out lstOutput);
            if (lstOutput == null)
            {
                lstOutput = new List<string>() { "", "" };
            }

            this.dgvControls.Rows[nRowIndexClicked].Cells[nIndexOfOutputTypeColumn].Value = cbxBox.Text;
            if (cbxBox.Text == "Variable")
            {
                this.dgvControls.Rows[nRowIndexClicked].Cells[nIndexOfOutputColumn].Value = lstOutput[0];
            }
            else if (cbxBox.Text == "Range")
            {
                // When the control already has a memory pair, lstOutput is that stored list, so
                // filling slot 1 here updates the pair too.
                string strRange = StringUtils.GetRangeSelection(this.workbook);
                if (lstOutput[1] == "")
                    lstOutput[1] = strRange;

                this.dgvControls.Rows[nRowIndexClicked].Cells[nIndexOfOutputColumn].Value = lstOutput[1];
                // Clearing the remembered row ends this selection; later selection changes are
                // ignored until another click.
                nRowIndexClicked = -1;
            }
        }

        /// <summary>
        /// Adds the pair for a new control name, or copies both slots into the pair already stored,
        /// keeping the stored list object.
        /// </summary>
        private void UpdateDicMemOutput(string strCtrlName, List<string> lstOutput)
        {
            List<string> lstStoredOutput;
            this.dicMemOutput.TryGetValue(strCtrlName, out lstStoredOutput);
            if (lstStoredOutput == null)
            {
                this.dicMemOutput.Add(strCtrlName, lstOutput);
            }
            else
            {
                this.dicMemOutput[strCtrlName][0] = lstOutput[0];
                this.dicMemOutput[strCtrlName][1] = lstOutput[1];
            }
        }

        /// <summary>
        /// Handles a type change on a real row. It updates the preview control and the type cell,
        /// renames the row when needed, and sets caption, initial value and output cells to what
        /// the new type supports. The row gets the first free default name for the new type only
        /// when the old name is empty or starts with the old type name, ignoring case. For example,
        /// "Label2" switched to TextBox becomes the first free "TextBoxN", while a name like
        /// "lblTitle" stays.
        /// </summary>
        private void cbxTypeColumn_SelectionChanged(object sender, EventArgs e)
        {
            // Changes on the new-row line are left to RowsAdded.
            if (dgvControls.SelectedCells[0].RowIndex == this.dgvControls.RowCount - 1)
                return;

            ComboBox cbxBox = (ComboBox)sender;

            int nRowIndex = dgvControls.CurrentCell.RowIndex; // Get the row index for selected cell.
            int nColIndex = dgvControls.CurrentCell.ColumnIndex; // Get the column index for selected cell.            
            
            if (nRowIndex < 0)
            {
                return;
            }

            if (nColIndex == nIndexOfTypeColumn)
            {
                string strPrevName = this.dgvControls.Rows[nRowIndex].Cells[nIndexOfNameColumn].Value == null ? "" : this.dgvControls.Rows[nRowIndex].Cells[nIndexOfNameColumn].Value.ToString().Trim().ToLower();
                // lstType still holds the type from before the change; it is updated only when the
                // row is renamed below.
                string strPrevCtrlType = lstType[nRowIndex];

                string strCtrlType = cbxBox.Text;

                // The preview control at the same index takes the new type.
                this.dlgPreviewUserForm.UpdateControl(nRowIndex, strCtrlType);

                this.dgvControls.Rows[nRowIndex].Cells[nIndexOfTypeColumn].Value = strCtrlType;

                if (strPrevName == "" || strPrevName.IndexOf(strPrevCtrlType.ToLower()) == 0)
                {
                    lstType[nRowIndex] = strCtrlType;
                    string strNewName;
                    int nIndex;
                    strNewName = this.GetDefaultName(strCtrlType, nRowIndex, out nIndex);
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfNameColumn].Value = strNewName;

                    if (strCtrlType == VBACtrlNames.Label || strCtrlType == VBACtrlNames.CheckBox || strCtrlType == VBACtrlNames.OptionButton ||
                        strCtrlType == VBACtrlNames.ToggleButton || strCtrlType == VBACtrlNames.CommandButton)
                    {
                        string strCaption = this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].Value == null ? "" : this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].Value.ToString();
                        // A caption is replaced only when it is empty or still starts with the old
                        // type name, so captions the user typed survive.
                        if (strCaption == "" || strCaption.ToLower().IndexOf(strPrevCtrlType.ToLower()) == 0)
                        {
                            this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].Value = strNewName;
                        }
                        this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].Style.BackColor = Color.White;
                        this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].ReadOnly = false;                        
                    }
                    else
                    {
                        this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].Value = "";
                        this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].Style.BackColor = Color.LightGray;
                        this.dgvControls.Rows[nRowIndex].Cells[nIndexOfCaptionColumn].ReadOnly = true;
                    }
                }

                // TextBox, ComboBox and ListBox rows get a fresh text cell for the initial value
                // and editable output cells. Check box, option and toggle button rows get a "",
                // True, False choice. Label and CommandButton rows, and any other type such as
                // Image, get locked, cleared initial value and output cells.
                if (strCtrlType.ToLower() == VBACtrlNames.TextBox.ToLower() || strCtrlType.ToLower() == VBACtrlNames.ComboBox.ToLower() || strCtrlType.ToLower() == VBACtrlNames.ListBox.ToLower())
                {                    
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.White;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].ReadOnly = false;
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn] = cell;

                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.White;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].ReadOnly = false;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].Style.BackColor = Color.White;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].ReadOnly = false;
                }
                else if (strCtrlType.ToLower() == VBACtrlNames.CheckBox.ToLower() || strCtrlType.ToLower() == VBACtrlNames.OptionButton.ToLower() || strCtrlType.ToLower() == VBACtrlNames.ToggleButton.ToLower())
                {
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.White;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].ReadOnly = false;
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    cell.Items.Add("");
                    cell.Items.Add("True");
                    cell.Items.Add("False");
                    cell.FlatStyle = FlatStyle.Flat;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn] = cell;

                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.White;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].ReadOnly = false;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].Style.BackColor = Color.White;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].ReadOnly = false;
                }
                else if (strCtrlType.ToLower() == VBACtrlNames.Label.ToLower() || strCtrlType.ToLower() == VBACtrlNames.CommandButton.ToLower())
                {
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.LightGray;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].ReadOnly = true;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].Value = "";

                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.LightGray;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].ReadOnly = true;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].Style.BackColor = Color.LightGray;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].ReadOnly = true;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].Value = "";
                }
                else
                {
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.LightGray;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].ReadOnly = true;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfInitialValueColumn].Value = "";

                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.LightGray;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputTypeColumn].ReadOnly = true;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].Style.BackColor = Color.LightGray;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].ReadOnly = true;
                    this.dgvControls.Rows[nRowIndex].Cells[nIndexOfOutputColumn].Value = "";
                }                
            }       
        }

        /// <summary>
        /// Sets up a row created from the new-row line, but only when the click that added it was
        /// on the name or type column. The row takes the type picked in the placeholder (Label when
        /// none). It gets a default name and caption, output type choices ("Range" only with a
        /// workbook), default colors and a default output variable, and is added to lstType and the
        /// preview. Afterwards every new-row cell after the type column is locked.
        /// </summary>
        private void dgvControls_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // A count of one means only the new-row line exists, as when the grid is first set up.
            if (this.dgvControls.Rows.Count == 1)
                return; // Index row is only added.

            this.bIsAdding = true;

            if (nColumnIndexClicked == nIndexOfNameColumn || nColumnIndexClicked == nIndexOfTypeColumn)
            {
                nAddedRowIndex = this.dgvControls.Rows.Count - 2;

                // Get control type
                DataGridViewComboBoxCell cbxCell = (DataGridViewComboBoxCell)this.dgvControls.Rows[nAddedRowIndex].Cells[nIndexOfTypeColumn];
                // EditedFormattedValue holds the type chosen in the placeholder before it is
                // committed.
                string strCtrlType = cbxCell.EditedFormattedValue.ToString();
                if (strCtrlType == "")
                    strCtrlType = VBACtrlNames.Label;

                // Get control name
                int nIndex;
                string strCtrlName;
                // nIndex is the number in the default name and is reused for the output variable,
                // so TextBox3 outputs to "txtBox3".
                strCtrlName = GetDefaultName(strCtrlType, -1, out nIndex);

                // Update the control name and type.
                DataGridViewRow newRow = this.dgvControls.Rows[nAddedRowIndex];
                newRow.Cells[nIndexOfNameColumn].Style.BackColor = Color.White;
                newRow.Cells[nIndexOfNameColumn].ReadOnly = false;
                newRow.Cells[nIndexOfNameColumn].Value = strCtrlName;
                newRow.Cells[nIndexOfTypeColumn].Value = strCtrlType;

                if (strCtrlType == VBACtrlNames.Label || strCtrlType == VBACtrlNames.CheckBox || strCtrlType == VBACtrlNames.OptionButton ||
                    strCtrlType == VBACtrlNames.ToggleButton || strCtrlType == VBACtrlNames.CommandButton)
                {
                    newRow.Cells[nIndexOfCaptionColumn].Value = strCtrlName;
                    newRow.Cells[nIndexOfCaptionColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfCaptionColumn].ReadOnly = false;                    
                }
                else
                {                    
                    newRow.Cells[nIndexOfCaptionColumn].Style.BackColor = Color.LightGray;  // For Grid color
                    newRow.Cells[nIndexOfCaptionColumn].ReadOnly = true;                    
                }

                // The output type cell becomes a combo offering "Variable", plus "Range" when a
                // workbook is present, and starts at "Variable".
                cbxCell = new DataGridViewComboBoxCell();
                cbxCell.FlatStyle = FlatStyle.Flat;
                cbxCell.Items.Add("Variable");
                if (this.workbook != null)
                    cbxCell.Items.Add("Range");
                cbxCell.Value = "Variable";
                newRow.Cells[nIndexOfOutputTypeColumn] = cbxCell;

                SetDefaultColorsToRow(newRow, strCtrlType);
                ColorsOfControl colors = ControlDefaultColors.GetDefaultColors(strCtrlType);
                RefreshCtrlColors(colors);
                
                // Appending to lstType and the preview keeps both aligned with the grid row just
                // added.
                lstType.Add(strCtrlType);
                this.dlgPreviewUserForm.AddControl(strCtrlType);

                strCtrlName = newRow.Cells[nIndexOfNameColumn].Value == null ? "" : newRow.Cells[nIndexOfNameColumn].Value.ToString().Trim().ToLower();
                string strPrevCtrlType = lstType[nAddedRowIndex];

                if (strCtrlType.ToLower() == VBACtrlNames.TextBox.ToLower() || strCtrlType.ToLower() == VBACtrlNames.ComboBox.ToLower() || strCtrlType.ToLower() == VBACtrlNames.ListBox.ToLower())
                {
                    newRow.Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfInitialValueColumn].ReadOnly = false;
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    newRow.Cells[nIndexOfInitialValueColumn] = cell;

                    newRow.Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfOutputTypeColumn].ReadOnly = false;
                    newRow.Cells[nIndexOfOutputColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfOutputColumn].ReadOnly = false;                    
                }
                else if (strCtrlType.ToLower() == VBACtrlNames.CheckBox.ToLower() || strCtrlType.ToLower() == VBACtrlNames.OptionButton.ToLower() || strCtrlType.ToLower() == VBACtrlNames.ToggleButton.ToLower())
                {
                    newRow.Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfInitialValueColumn].ReadOnly = false;
                    cbxCell = new DataGridViewComboBoxCell();
                    cbxCell.Items.Add("");
                    cbxCell.Items.Add("True");
                    cbxCell.Items.Add("False");
                    cbxCell.FlatStyle = FlatStyle.Flat;
                    newRow.Cells[nIndexOfInitialValueColumn] = cbxCell;

                    newRow.Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfOutputTypeColumn].ReadOnly = false;
                    newRow.Cells[nIndexOfOutputColumn].Style.BackColor = Color.White;
                    newRow.Cells[nIndexOfOutputColumn].ReadOnly = false;
                    newRow.Cells[nIndexOfOutputColumn].Value = "";
                }
                else if (strCtrlType.ToLower() == VBACtrlNames.Label.ToLower() || strCtrlType.ToLower() == VBACtrlNames.CommandButton.ToLower())
                {
                    newRow.Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfInitialValueColumn].ReadOnly = true;
                    newRow.Cells[nIndexOfInitialValueColumn].Value = "";
                    
                    newRow.Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfOutputTypeColumn].ReadOnly = true;
                    newRow.Cells[nIndexOfOutputColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfOutputColumn].ReadOnly = true;
                    newRow.Cells[nIndexOfOutputColumn].Value = "";
                }
                else
                {                    
                    newRow.Cells[nIndexOfInitialValueColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfInitialValueColumn].ReadOnly = true;
                    newRow.Cells[nIndexOfInitialValueColumn].Value = "";

                    newRow.Cells[nIndexOfOutputTypeColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfOutputTypeColumn].ReadOnly = true;
                    newRow.Cells[nIndexOfOutputColumn].Style.BackColor = Color.LightGray;
                    newRow.Cells[nIndexOfOutputColumn].ReadOnly = true;
                    newRow.Cells[nIndexOfOutputColumn].Value = "";
                }

                // Only rows whose output type is editable get a default output variable.
                if (!newRow.Cells[nIndexOfOutputTypeColumn].ReadOnly)
                {
                    newRow.Cells[nIndexOfOutputColumn].Value = GetOutputVariableName(strCtrlType, nIndex);
                }

                if (nColumnIndexClicked == nIndexOfTypeColumn)
                    ResetPreview();
            }

            this.dgvControls.Update();
            this.dgvControls.Refresh();
            nColumnIndexClicked = -1;

            // Columns after index 1 of the new-row line are read-only, leaving name and type as
            // the only places to start a new row.
            DataGridViewRow lastRow = this.dgvControls.Rows[this.dgvControls.Rows.Count - 1];
            int nIndex2 = 0;
            foreach (DataGridViewCell cell in lastRow.Cells)
            {
                if (nIndex2 > 1)
                    cell.ReadOnly = true;
                nIndex2++;
            }

            this.bIsAdding = false;
        }

        /// <summary>
        /// Builds a default output variable from a type prefix and the control number: TextBox with
        /// 2 gives "txtBox2", OptionButton with 1 gives "btnOption1". Types without a prefix get
        /// "output" plus the number.
        /// </summary>
        private string GetOutputVariableName(string strType, int nCtrlIndex)
        {
            string sOutput = string.Format("{0}{1}", "output", nCtrlIndex);
            if (strType == VBACtrlNames.TextBox)
            {
                sOutput = string.Format("{0}{1}", "txtBox", nCtrlIndex);
            }
            else if (strType == VBACtrlNames.ComboBox)
            {
                sOutput = string.Format("{0}{1}", "cbxBox", nCtrlIndex);
            }
            else if (strType == VBACtrlNames.CheckBox)
            {
                sOutput = string.Format("{0}{1}", "chkBox", nCtrlIndex);
            }
            else if (strType == VBACtrlNames.OptionButton)
            {
                sOutput = string.Format("{0}{1}", "btnOption", nCtrlIndex);
            }
            else if (strType == VBACtrlNames.ToggleButton)
            {
                sOutput = string.Format("{0}{1}", "btnToggle", nCtrlIndex);
            }
            return sOutput;
        }

        /// <summary>
        /// Picks a tooltip by matching the label's text against the known labels, so labels are
        /// told apart by their text only.
        /// </summary>
        private void ShowTooltipForLabel(object sender)
        {
            Label lbl = (Label)sender;
            if (lbl.Text == this.lblFormName.Text)
            {
                this.toolTip.SetToolTip(lbl, Utils.TooltipUtils.Tooltip_UserFormBuilder_UserFormName);
            }
            else if (lbl.Text == this.lblFontType.Text)
            {
                this.toolTip.SetToolTip(lbl, Utils.TooltipUtils.Tooltip_UserFormBuilder_FontType);
            }
            else if (lbl.Text == this.lblFontSize.Text)
            {
                this.toolTip.SetToolTip(lbl, Utils.TooltipUtils.Tooltip_UserFormBuilder_FontSize);
            }
            else if (lbl.Text == this.lblFontForeColor.Text)
            {
                this.toolTip.SetToolTip(lbl, Utils.TooltipUtils.Tooltip_UserFormBuilder_FontForeColor);
            }
            else if (lbl.Text == this.lblBackColor.Text)
            {
                this.toolTip.SetToolTip(lbl, Utils.TooltipUtils.Tooltip_UserFormBuilder_BackColor);
            }
            else if (lbl.Text == this.lblBorderColor.Text)
            {
                this.toolTip.SetToolTip(lbl, Utils.TooltipUtils.Tooltip_UserFormBuilder_BorderColor);
            }
        }

        /// <summary>
        /// Keeps the preview docked to the builder's right edge, at the same top.
        /// </summary>
        private void ResetPositionPreviewUserForm()
        {
            if (dlgPreviewUserForm != null)
            {
                dlgPreviewUserForm.Left = this.Left + this.Width;
                dlgPreviewUserForm.Top = this.Top;
            }
        }

        /// <summary>
        /// Also saves the builder's position through connect; the save is skipped while connect is
        /// still null.
        /// </summary>
        private void FrmUserFormBuilder_Move(object sender, EventArgs e)
        {
            this.ResetPositionPreviewUserForm();
            this.connect?.SaveFormLocation(this);
        }

        private void ChkPreview_CheckedChanged(object sender, EventArgs e)
        {
            this.ResetPreview();
        }

        /// <summary>
        /// Single entry point for preview refreshes. Ignored until Load has run. When preview is
        /// on, the preview is rebuilt; when it is off, a visible preview is hidden. bAllControl is
        /// passed on to the preview.
        /// </summary>
        private void ResetPreview(bool bAllControl = false)
        {
            if (!bIsLoaded)
                return;

            if (this.chkPreview.Checked)
            {
                CreateUserForm(true, bAllControl);
            }
            else
            {
                if (this.dlgPreviewUserForm.Visible)
                    this.dlgPreviewUserForm.Hide();
            }
        }

        private void CbxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetPreview();
            CheckDesignWarning();
        }

        private void CbxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetPreview();
        }

        private void NumWidth_ValueChanged(object sender, EventArgs e)
        {
            ResetPreview();
        }

        private void NumHeight_ValueChanged(object sender, EventArgs e)
        {
            ResetPreview();
        }

        private void ChkAutoHeight_CheckedChanged(object sender, EventArgs e)
        {
            ResetPreview();
        }

        /// <summary>
        /// The manual location inputs are usable only when automatic location is off.
        /// </summary>
        private void ChkDisableLocation_CheckedChanged(object sender, EventArgs e)
        {
            this.gbxLocation.Enabled = !this.chkAutoLocation.Checked;
        }

        /// <summary>
        /// Centering on screen disables the Left and Top inputs and their labels.
        /// </summary>
        private void ChkCenterOnScreen_CheckedChanged(object sender, EventArgs e)
        {
            numLeft.Enabled = !chkCenterOnScreen.Checked;

            numTop.Enabled = numLeft.Enabled;
            lblLeft.Enabled = numLeft.Enabled;
            lblTop.Enabled = numLeft.Enabled;
        }

        /// <summary>
        /// Loads the pickers from a color set instead of from rows; border and hover pickers are
        /// enabled only where the set has those colors. Setting the hover picker raises the
        /// programmatic flag, so SetColorProperty does not tick hover check boxes.
        /// </summary>
        private void RefreshCtrlColors(ColorsOfControl colors)
        {
            this.btnResetAsDefaultColors.Enabled = true;
            lblBackColorOfCtrl.Enabled = true; cpCtrlBackColor.Enabled = true;
            cpCtrlBackColor.Color = colors.backcolor;
            if (colors.bAvailableBorderColor)
            {
                lblBorderColorOfCtrl.Enabled = true; cpCtrlBorderColor.Enabled = true;
                cpCtrlBorderColor.Color = colors.bordercolor;
            }
            else
            {
                lblBorderColorOfCtrl.Enabled = false; cpCtrlBorderColor.Enabled = false;
            }
            lblForeColorOfCtrl.Enabled = true; cpCtrlForeColor.Enabled = true;
            cpCtrlForeColor.Color = colors.forecolor;

            if (colors.bAvailableHoverColor)
            {
                lblHoverColorOfCtrl.Enabled = true; cpCtrlHoverColor.Enabled = true;
                this.bColorChangedProgrammatically = true;
                cpCtrlHoverColor.Color = colors.hovercolor;
                this.bColorChangedProgrammatically = false;
            }
            else
            {
                lblHoverColorOfCtrl.Enabled = false; cpCtrlHoverColor.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the pickers from the selection. All pickers are disabled when there are no types,
        /// no rows or no selected rows. Otherwise the border and hover pickers are enabled only if
        /// every selected row has a check-box cell in that column, and each picker shows the first
        /// selected row's color. bIsRefresh keeps CheckDesignWarning quiet while the pickers
        /// change.
        /// </summary>
        private void RefreshCtrlColors()
        {
            if (lstType.Count == 0 || this.dgvControls.Rows.Count == 0 || this.dgvControls.SelectedRows.Count == 0)
            {
                this.btnResetAsDefaultColors.Enabled = false;
                lblBackColorOfCtrl.Enabled = false; cpCtrlBackColor.Enabled = false;
                lblBorderColorOfCtrl.Enabled = false; cpCtrlBorderColor.Enabled = false;
                lblForeColorOfCtrl.Enabled = false; cpCtrlForeColor.Enabled = false;
                lblHoverColorOfCtrl.Enabled = false; cpCtrlHoverColor.Enabled = false;
                return;
            }

            bIsRefresh = true;
            this.btnResetAsDefaultColors.Enabled = true;

            bool bAvailableBorderColorInSelection = true;
            bool bAvailableHoverColorInSelection = true;

            DataGridViewCell cell;
            foreach (DataGridViewRow row in this.dgvControls.SelectedRows)
            {
                cell = row.Cells[nIndexOfBorderColorColumn];
                if (cell.GetType() == typeof(DataGridViewTextBoxCell))
                {
                    bAvailableBorderColorInSelection = false;
                }
                cell = row.Cells[nIndexOfHoverColorColumn];
                if (cell.GetType() == typeof(DataGridViewTextBoxCell))
                {
                    bAvailableHoverColorInSelection = false;
                }
            }
            
            DataGridViewRow rowFirst = this.dgvControls.SelectedRows[0];
            // For backcolor
            cell = rowFirst.Cells[nIndexOfBackColorColumn];
            lblBackColorOfCtrl.Enabled = true; cpCtrlBackColor.Enabled=true;
            cpCtrlBackColor.Color = cell.Style.BackColor;

            // For bordercolor
            cell = rowFirst.Cells[nIndexOfBorderColorColumn];
            if (bAvailableBorderColorInSelection)
            {
                lblBorderColorOfCtrl.Enabled = true; cpCtrlBorderColor.Enabled = true;
                cpCtrlBorderColor.Color = cell.Style.BackColor;
            }
            else
            {
                lblBorderColorOfCtrl.Enabled = false; cpCtrlBorderColor.Enabled = false;
            }

            // For forecolor
            cell = rowFirst.Cells[nIndexOfForeColorColumn];            
            lblForeColorOfCtrl.Enabled = true; cpCtrlForeColor.Enabled = true;
            cpCtrlForeColor.Color = cell.Style.BackColor;

            // For hovercolor
            cell = rowFirst.Cells[nIndexOfHoverColorColumn];            
            if (bAvailableHoverColorInSelection)
            {
                lblHoverColorOfCtrl.Enabled = true; cpCtrlHoverColor.Enabled = true;
                this.bColorChangedProgrammatically = true;
                cpCtrlHoverColor.Color = cell.Style.BackColor;
                this.bColorChangedProgrammatically = false;
            }
            else
            {
                lblHoverColorOfCtrl.Enabled = false; cpCtrlHoverColor.Enabled = false;
            }
            bIsRefresh = false;
        }

        /// <summary>
        /// Applies a picked color to every selected row as both the cell background and the
        /// selection background, so the swatch stays visible while selected. A hover color chosen
        /// by the user also ticks the row's hover check box; the cast expects the check-box cell
        /// that rows with an available hover color hold. The preview is then refreshed, with any
        /// exception discarded.
        /// </summary>
        private void SetColorProperty(ColorProperty property, Color color)
        {
            foreach (DataGridViewRow row in this.dgvControls.SelectedRows)
            {
                if (property == ColorProperty.BackColor)
                {
                    row.Cells[nIndexOfBackColorColumn].Style.BackColor = color;
                    row.Cells[nIndexOfBackColorColumn].Style.SelectionBackColor = color;
                }
                else if (property == ColorProperty.BorderColor)
                {
                    row.Cells[nIndexOfBorderColorColumn].Style.BackColor = color;
                    row.Cells[nIndexOfBorderColorColumn].Style.SelectionBackColor = color;
                }
                else if (property == ColorProperty.ForeColor)
                {
                    row.Cells[nIndexOfForeColorColumn].Style.BackColor = color;
                    row.Cells[nIndexOfForeColorColumn].Style.SelectionBackColor = color;
                }
                else if (property == ColorProperty.HoverColor)
                {
                    row.Cells[nIndexOfHoverColorColumn].Style.BackColor = color;
                    row.Cells[nIndexOfHoverColorColumn].Style.SelectionBackColor = color;
                    
                    if (!this.bColorChangedProgrammatically)
                    {
                        DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[nIndexOfHoverColorColumn];
                        cell.Value = true;
                    }
                }
            }
            try
            {
                ResetPreview();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Shows the red design warning when a preset UI style is active and a color or font
        /// changes outside row adding or picker refresh. Passing false hides it in every case.
        /// </summary>
        private void CheckDesignWarning(bool bVisible=true)
        {           
            if (!this.optCustomUI.Checked)
            {
                if (this.bIsAdding == false && this.bIsRefresh == false)
                {
                    this.lblDesignWarning.Visible = bVisible;
                }
            }

            if (bVisible == false)
            {
                this.lblDesignWarning.Visible = false;
            }
        }

        /// <summary>
        /// Form-level colors only refresh the preview and may show the style warning;
        /// CreateUserForm reads the pickers when it runs.
        /// </summary>
        private void CpForeColor_ColorChanged(object sender, EventArgs e)
        {
            ResetPreview();
            CheckDesignWarning(true);
        }

        private void CpBackColor_ColorChanged(object sender, EventArgs e)
        {
            ResetPreview();
            CheckDesignWarning(true);
        }

        private void CpBorderColor_ColorChanged(object sender, EventArgs e)
        {
            ResetPreview();
            CheckDesignWarning(true);
        }

        /// <summary>
        /// Control color pickers write into the selected rows, which CreateUserForm later reads
        /// through ExtractColorsFromRow.
        /// </summary>
        private void CpCtrlBackColor_ColorChanged(object sender, EventArgs e)
        {
            SetColorProperty(ColorProperty.BackColor, this.cpCtrlBackColor.Color);
            CheckDesignWarning(true);
        }

        private void CpCtrlBorderColor_ColorChanged(object sender, EventArgs e)
        {
            SetColorProperty(ColorProperty.BorderColor, this.cpCtrlBorderColor.Color);
            CheckDesignWarning(true);
        }

        private void CpCtrlForeColor_ColorChanged(object sender, EventArgs e)
        {
            SetColorProperty(ColorProperty.ForeColor, this.cpCtrlForeColor.Color);
            CheckDesignWarning(true);
        }

        private void CpCtrlHoverColor_ColorChanged(object sender, EventArgs e)
        {
            SetColorProperty(ColorProperty.HoverColor, this.cpCtrlHoverColor.Color);
            CheckDesignWarning(true);
        }
        
        private void txtFormTitle_TextChanged(object sender, EventArgs e)
        {
            ResetPreview();            
        }
                
        /// <summary>
        /// A style change rebuilds the preview with bAllControl set.
        /// </summary>
        private void optSetToVBADefault_CheckedChanged(object sender, EventArgs e)
        {
            ResetPreview(true);
        }

        private void optSetToExcelOnlineUI_CheckedChanged(object sender, EventArgs e)
        {
            ResetPreview(true);
        }

        /// <summary>
        /// Choosing the custom style also hides the design warning.
        /// </summary>
        private void optCustomUI_CheckedChanged(object sender, EventArgs e)
        {
            ResetPreview(true);
            CheckDesignWarning(false);
        }

        /// <summary>
        /// Validates an edited name. Spaces are dropped, and an empty name falls back to the value
        /// from before editing; an invalid or duplicate name puts the old value back with a
        /// message. An edited output loses its spaces and may be left empty. A "Variable" output
        /// must be a valid variable name or the old value returns; "Range" outputs are not checked
        /// here.
        /// </summary>
        private void dgvControls_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == nIndexOfNameColumn)
            {
                string strCtrlType = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfTypeColumn].Value == null ? VBACtrlNames.Label : this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfTypeColumn].Value.ToString();
                // When the name was empty before editing, the fallback is the first free default
                // name for the row's type, ignoring the row itself.
                if (strOldControlName == "")
                {
                    int nIndex;
                    strOldControlName = GetDefaultName(strCtrlType, e.RowIndex, out nIndex);
                }

                string strNewCtrlName = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value == null ? "" : this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value.ToString();
                if (strNewCtrlName.Contains(" "))
                {
                    strNewCtrlName = strNewCtrlName.Replace(" ", "");
                }                

                if (strNewCtrlName == "")
                    strNewCtrlName = strOldControlName;

                if (CheckIfValidControlName(strNewCtrlName) == false)
                {
                    this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value = strOldControlName;
                    return;
                }

                // Duplicates are checked over all named rows, including the edited one, ignoring
                // case.
                List<PropertiesOfControl> lstPropertiesOfControl = new List<PropertiesOfControl>();
                foreach (DataGridViewRow row in this.dgvControls.Rows)
                {
                    if (row.Cells[nIndexOfNameColumn].Value == null || row.Cells[nIndexOfNameColumn].Value.ToString().Trim() == "")
                        continue;
                    string strRowCtrlType = row.Cells[nIndexOfTypeColumn].Value.ToString().Trim();
                    string strCtrlName = row.Cells[nIndexOfNameColumn].Value.ToString().Trim();
                    strCtrlName = strCtrlName.Replace(" ", "");
                    PropertiesOfControl propOfControl = new PropertiesOfControl { name = strCtrlName, type = strRowCtrlType };                    
                    lstPropertiesOfControl.Add(propOfControl);
                }

                if (CheckIfDuplicateName(lstPropertiesOfControl) == true)
                {
                    this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value = strOldControlName;
                    MessageBox.Show(ValneTec.Properties.Resources.Exists_duplicate_names_Please_, ValneTec.Properties.Resources._Error, MessageBoxButtons.OK);
                    return;
                }
            }
            else if (e.ColumnIndex == nIndexOfOutputColumn)
            {
                string strOutputType = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputTypeColumn].Value.ToString();
                int nOutputType = strOutputType == "Variable" ? 0 : 1;
                string strOutputVars = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].Value == null ? "" : this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].Value.ToString();

                if (strOutputVars.Contains(" "))
                {
                    strOutputVars = strOutputVars.Replace(" ", "");
                    this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].Value = strOutputVars;
                }

                if (strOutputVars == "")
                    return;

                if (nOutputType == 0)
                {
                    if (CheckIfValidVarName(strOutputVars) == false)
                    {
                        this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].Value = strOldOutputVarName; // Change
                        return;
                    }
                }                
            }
        }

        /// <summary>
        /// Remembers the name and output values as they were before editing, trimmed, for
        /// CellEndEdit to restore.
        /// </summary>
        private void dgvControls_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == nIndexOfNameColumn)
            {
                this.strOldControlName = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value == null ? "" : this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfNameColumn].Value.ToString().Trim();
            }            
            else if (e.ColumnIndex == nIndexOfOutputColumn)
            {
                this.strOldOutputVarName = this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].Value == null ? "" : this.dgvControls.Rows[e.RowIndex].Cells[nIndexOfOutputColumn].Value.ToString().Trim();
            }            
        }

        /// <summary>
        /// Disposes the container that owns components such as the tooltip.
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
        /// Creates the controls and grid columns, applies their resource entries, sets fixed limits
        /// such as the 240×180 size minimums, and wires every event handler used above. The column
        /// order here defines the index fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserFormBuilder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblFormName = new System.Windows.Forms.Label();
            this.txtFormName = new System.Windows.Forms.TextBox();
            this.gbxControls = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnResetAsDefaultColors = new System.Windows.Forms.Button();
            this.lblBackColorOfCtrl = new System.Windows.Forms.Label();
            this.cpCtrlHoverColor = new ValneTec.UserCtrl.ColorPicker();
            this.cpCtrlBackColor = new ValneTec.UserCtrl.ColorPicker();
            this.lblHoverColorOfCtrl = new System.Windows.Forms.Label();
            this.lblBorderColorOfCtrl = new System.Windows.Forms.Label();
            this.cpCtrlForeColor = new ValneTec.UserCtrl.ColorPicker();
            this.cpCtrlBorderColor = new ValneTec.UserCtrl.ColorPicker();
            this.lblForeColorOfCtrl = new System.Windows.Forms.Label();
            this.btnSelectInitialValueRange = new System.Windows.Forms.Button();
            this.btnSelectOutputRange = new System.Windows.Forms.Button();
            this.dgvControls = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControlType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInitialValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBorderColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colForeColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHoverColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colX = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxFontAndColor = new System.Windows.Forms.GroupBox();
            this.cbxFontName = new ValneTec.UserCtrl.FontComboBox();
            this.cpBorderColor = new ValneTec.UserCtrl.ColorPicker();
            this.cpBackColor = new ValneTec.UserCtrl.ColorPicker();
            this.cpForeColor = new ValneTec.UserCtrl.ColorPicker();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.lblFontForeColor = new System.Windows.Forms.Label();
            this.cbxFontSize = new System.Windows.Forms.ComboBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFontType = new System.Windows.Forms.Label();
            this.chkAutoHeight = new System.Windows.Forms.CheckBox();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkPreview = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.gbxFormSize = new System.Windows.Forms.GroupBox();
            this.gbxDisplayOptions = new System.Windows.Forms.GroupBox();
            this.chkModeless = new System.Windows.Forms.CheckBox();
            this.chkAutoLocation = new System.Windows.Forms.CheckBox();
            this.gbxLocation = new System.Windows.Forms.GroupBox();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.lblTop = new System.Windows.Forms.Label();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.chkCenterOnScreen = new System.Windows.Forms.CheckBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.txtFormTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxUIOption = new System.Windows.Forms.GroupBox();
            this.optCustomUI = new System.Windows.Forms.RadioButton();
            this.optSetToExcelOnlineUI = new System.Windows.Forms.RadioButton();
            this.optSetToVBADefault = new System.Windows.Forms.RadioButton();
            this.lblDesignWarning = new System.Windows.Forms.Label();
            this.gbxControls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControls)).BeginInit();
            this.gbxFontAndColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.gbxFormSize.SuspendLayout();
            this.gbxDisplayOptions.SuspendLayout();
            this.gbxLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            this.gbxUIOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormName
            // 
            resources.ApplyResources(this.lblFormName, "lblFormName");
            this.lblFormName.Name = "lblFormName";
            // 
            // txtFormName
            // 
            resources.ApplyResources(this.txtFormName, "txtFormName");
            this.txtFormName.Name = "txtFormName";
            this.txtFormName.TextChanged += new System.EventHandler(this.txtFormName_TextChanged);
            // 
            // gbxControls
            // 
            resources.ApplyResources(this.gbxControls, "gbxControls");
            this.gbxControls.Controls.Add(this.groupBox1);
            this.gbxControls.Controls.Add(this.btnSelectInitialValueRange);
            this.gbxControls.Controls.Add(this.btnSelectOutputRange);
            this.gbxControls.Controls.Add(this.dgvControls);
            this.gbxControls.Name = "gbxControls";
            this.gbxControls.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnResetAsDefaultColors);
            this.groupBox1.Controls.Add(this.lblBackColorOfCtrl);
            this.groupBox1.Controls.Add(this.cpCtrlHoverColor);
            this.groupBox1.Controls.Add(this.cpCtrlBackColor);
            this.groupBox1.Controls.Add(this.lblHoverColorOfCtrl);
            this.groupBox1.Controls.Add(this.lblBorderColorOfCtrl);
            this.groupBox1.Controls.Add(this.cpCtrlForeColor);
            this.groupBox1.Controls.Add(this.cpCtrlBorderColor);
            this.groupBox1.Controls.Add(this.lblForeColorOfCtrl);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnResetAsDefaultColors
            // 
            resources.ApplyResources(this.btnResetAsDefaultColors, "btnResetAsDefaultColors");
            this.btnResetAsDefaultColors.Name = "btnResetAsDefaultColors";
            this.btnResetAsDefaultColors.UseVisualStyleBackColor = true;
            this.btnResetAsDefaultColors.Click += new System.EventHandler(this.btnResetAsDefaultColors_Click);
            // 
            // lblBackColorOfCtrl
            // 
            resources.ApplyResources(this.lblBackColorOfCtrl, "lblBackColorOfCtrl");
            this.lblBackColorOfCtrl.Name = "lblBackColorOfCtrl";
            // 
            // cpCtrlHoverColor
            // 
            this.cpCtrlHoverColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(115)))), ((int)(((byte)(70)))));
            resources.ApplyResources(this.cpCtrlHoverColor, "cpCtrlHoverColor");
            this.cpCtrlHoverColor.Name = "cpCtrlHoverColor";
            this.cpCtrlHoverColor.ColorChanged += new System.EventHandler(this.CpCtrlHoverColor_ColorChanged);
            // 
            // cpCtrlBackColor
            // 
            this.cpCtrlBackColor.Color = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.cpCtrlBackColor, "cpCtrlBackColor");
            this.cpCtrlBackColor.Name = "cpCtrlBackColor";
            this.cpCtrlBackColor.ColorChanged += new System.EventHandler(this.CpCtrlBackColor_ColorChanged);
            // 
            // lblHoverColorOfCtrl
            // 
            resources.ApplyResources(this.lblHoverColorOfCtrl, "lblHoverColorOfCtrl");
            this.lblHoverColorOfCtrl.Name = "lblHoverColorOfCtrl";
            // 
            // lblBorderColorOfCtrl
            // 
            resources.ApplyResources(this.lblBorderColorOfCtrl, "lblBorderColorOfCtrl");
            this.lblBorderColorOfCtrl.Name = "lblBorderColorOfCtrl";
            // 
            // cpCtrlForeColor
            // 
            this.cpCtrlForeColor.Color = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cpCtrlForeColor, "cpCtrlForeColor");
            this.cpCtrlForeColor.Name = "cpCtrlForeColor";
            this.cpCtrlForeColor.ColorChanged += new System.EventHandler(this.CpCtrlForeColor_ColorChanged);
            // 
            // cpCtrlBorderColor
            // 
            this.cpCtrlBorderColor.Color = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.cpCtrlBorderColor, "cpCtrlBorderColor");
            this.cpCtrlBorderColor.Name = "cpCtrlBorderColor";
            this.cpCtrlBorderColor.ColorChanged += new System.EventHandler(this.CpCtrlBorderColor_ColorChanged);
            // 
            // lblForeColorOfCtrl
            // 
            resources.ApplyResources(this.lblForeColorOfCtrl, "lblForeColorOfCtrl");
            this.lblForeColorOfCtrl.Name = "lblForeColorOfCtrl";
            // 
            // btnSelectInitialValueRange
            // 
            resources.ApplyResources(this.btnSelectInitialValueRange, "btnSelectInitialValueRange");
            this.btnSelectInitialValueRange.Name = "btnSelectInitialValueRange";
            this.btnSelectInitialValueRange.Tag = "0";
            this.btnSelectInitialValueRange.UseVisualStyleBackColor = true;
            this.btnSelectInitialValueRange.Click += new System.EventHandler(this.btnSelectRange_Click);
            // 
            // btnSelectOutputRange
            // 
            resources.ApplyResources(this.btnSelectOutputRange, "btnSelectOutputRange");
            this.btnSelectOutputRange.Name = "btnSelectOutputRange";
            this.btnSelectOutputRange.Tag = "1";
            this.btnSelectOutputRange.UseVisualStyleBackColor = true;
            this.btnSelectOutputRange.Click += new System.EventHandler(this.btnSelectRange_Click);
            // 
            // dgvControls
            // 
            this.dgvControls.AllowUserToResizeColumns = false;
            resources.ApplyResources(this.dgvControls, "dgvControls");
            this.dgvControls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvControls.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colControlType,
            this.colCaption,
            this.colInitialValue,
            this.colOutputType,
            this.colOutput,
            this.colBackColor,
            this.colBorderColor,
            this.colForeColor,
            this.colHoverColor,
            this.colX});
            this.dgvControls.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvControls.Name = "dgvControls";
            this.dgvControls.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvControls.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvControls_CellBeginEdit);
            this.dgvControls.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvControls_CellClick);
            this.dgvControls.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvControls_CellContentClick);
            this.dgvControls.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvControls_CellEndEdit);
            this.dgvControls.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvControls_CellFormatting);
            this.dgvControls.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvControls_CellMouseDown);
            this.dgvControls.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvControls_CellMouseUp);
            this.dgvControls.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvControls_CellPainting);
            this.dgvControls.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvControls_CellValueChanged);
            this.dgvControls.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvControls_EditingControlShowing);
            this.dgvControls.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvControls_RowsAdded);
            this.dgvControls.Click += new System.EventHandler(this.dgvControls_Click);
            // 
            // colName
            // 
            this.colName.Frozen = true;
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colControlType
            // 
            this.colControlType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colControlType.Frozen = true;
            resources.ApplyResources(this.colControlType, "colControlType");
            this.colControlType.Items.AddRange(new object[] {
            "Label",
            "TextBox",
            "ComboBox",
            "ListBox",
            "CheckBox",
            "OptionButton",
            "ToggleButton",
            "CommandButton",
            "Image"});
            this.colControlType.Name = "colControlType";
            this.colControlType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colCaption
            // 
            this.colCaption.Frozen = true;
            resources.ApplyResources(this.colCaption, "colCaption");
            this.colCaption.Name = "colCaption";
            this.colCaption.ReadOnly = true;
            this.colCaption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colInitialValue
            // 
            this.colInitialValue.Frozen = true;
            resources.ApplyResources(this.colInitialValue, "colInitialValue");
            this.colInitialValue.Name = "colInitialValue";
            this.colInitialValue.ReadOnly = true;
            this.colInitialValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colOutputType
            // 
            this.colOutputType.Frozen = true;
            resources.ApplyResources(this.colOutputType, "colOutputType");
            this.colOutputType.Name = "colOutputType";
            this.colOutputType.ReadOnly = true;
            this.colOutputType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colOutput
            // 
            this.colOutput.Frozen = true;
            resources.ApplyResources(this.colOutput, "colOutput");
            this.colOutput.Name = "colOutput";
            this.colOutput.ReadOnly = true;
            this.colOutput.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBackColor
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colBackColor.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colBackColor, "colBackColor");
            this.colBackColor.Name = "colBackColor";
            this.colBackColor.ReadOnly = true;
            this.colBackColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBorderColor
            // 
            resources.ApplyResources(this.colBorderColor, "colBorderColor");
            this.colBorderColor.Name = "colBorderColor";
            this.colBorderColor.ReadOnly = true;
            this.colBorderColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBorderColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colForeColor
            // 
            resources.ApplyResources(this.colForeColor, "colForeColor");
            this.colForeColor.Name = "colForeColor";
            this.colForeColor.ReadOnly = true;
            this.colForeColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colHoverColor
            // 
            resources.ApplyResources(this.colHoverColor, "colHoverColor");
            this.colHoverColor.Name = "colHoverColor";
            this.colHoverColor.ReadOnly = true;
            this.colHoverColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colHoverColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colX
            // 
            resources.ApplyResources(this.colX, "colX");
            this.colX.Name = "colX";
            this.colX.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbxFontAndColor
            // 
            resources.ApplyResources(this.gbxFontAndColor, "gbxFontAndColor");
            this.gbxFontAndColor.Controls.Add(this.cbxFontName);
            this.gbxFontAndColor.Controls.Add(this.cpBorderColor);
            this.gbxFontAndColor.Controls.Add(this.cpBackColor);
            this.gbxFontAndColor.Controls.Add(this.cpForeColor);
            this.gbxFontAndColor.Controls.Add(this.lblBorderColor);
            this.gbxFontAndColor.Controls.Add(this.lblBackColor);
            this.gbxFontAndColor.Controls.Add(this.lblFontForeColor);
            this.gbxFontAndColor.Controls.Add(this.cbxFontSize);
            this.gbxFontAndColor.Controls.Add(this.lblFontSize);
            this.gbxFontAndColor.Controls.Add(this.lblFontType);
            this.gbxFontAndColor.Name = "gbxFontAndColor";
            this.gbxFontAndColor.TabStop = false;
            // 
            // cbxFontName
            // 
            this.cbxFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxFontName.DropDownHeight = 400;
            this.cbxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFontName.FormattingEnabled = true;
            resources.ApplyResources(this.cbxFontName, "cbxFontName");
            this.cbxFontName.Name = "cbxFontName";
            this.cbxFontName.SelectedIndexChanged += new System.EventHandler(this.CbxFontName_SelectedIndexChanged);
            // 
            // cpBorderColor
            // 
            this.cpBorderColor.Color = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.cpBorderColor, "cpBorderColor");
            this.cpBorderColor.Name = "cpBorderColor";
            this.cpBorderColor.ColorChanged += new System.EventHandler(this.CpBorderColor_ColorChanged);
            // 
            // cpBackColor
            // 
            this.cpBackColor.Color = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.cpBackColor, "cpBackColor");
            this.cpBackColor.Name = "cpBackColor";
            this.cpBackColor.ColorChanged += new System.EventHandler(this.CpBackColor_ColorChanged);
            // 
            // cpForeColor
            // 
            this.cpForeColor.Color = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cpForeColor, "cpForeColor");
            this.cpForeColor.Name = "cpForeColor";
            this.cpForeColor.ColorChanged += new System.EventHandler(this.CpForeColor_ColorChanged);
            // 
            // lblBorderColor
            // 
            resources.ApplyResources(this.lblBorderColor, "lblBorderColor");
            this.lblBorderColor.Name = "lblBorderColor";
            // 
            // lblBackColor
            // 
            resources.ApplyResources(this.lblBackColor, "lblBackColor");
            this.lblBackColor.Name = "lblBackColor";
            // 
            // lblFontForeColor
            // 
            resources.ApplyResources(this.lblFontForeColor, "lblFontForeColor");
            this.lblFontForeColor.Name = "lblFontForeColor";
            // 
            // cbxFontSize
            // 
            this.cbxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFontSize.FormattingEnabled = true;
            resources.ApplyResources(this.cbxFontSize, "cbxFontSize");
            this.cbxFontSize.Name = "cbxFontSize";
            this.cbxFontSize.SelectedIndexChanged += new System.EventHandler(this.CbxFontSize_SelectedIndexChanged);
            // 
            // lblFontSize
            // 
            resources.ApplyResources(this.lblFontSize, "lblFontSize");
            this.lblFontSize.Name = "lblFontSize";
            // 
            // lblFontType
            // 
            resources.ApplyResources(this.lblFontType, "lblFontType");
            this.lblFontType.Name = "lblFontType";
            // 
            // chkAutoHeight
            // 
            resources.ApplyResources(this.chkAutoHeight, "chkAutoHeight");
            this.chkAutoHeight.Checked = true;
            this.chkAutoHeight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoHeight.Name = "chkAutoHeight";
            this.chkAutoHeight.UseVisualStyleBackColor = true;
            this.chkAutoHeight.CheckedChanged += new System.EventHandler(this.ChkAutoHeight_CheckedChanged);
            // 
            // numHeight
            // 
            resources.ApplyResources(this.numHeight, "numHeight");
            this.numHeight.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numHeight.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numHeight.ValueChanged += new System.EventHandler(this.NumHeight_ValueChanged);
            // 
            // numWidth
            // 
            resources.ApplyResources(this.numWidth, "numWidth");
            this.numWidth.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numWidth.Minimum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numWidth.ValueChanged += new System.EventHandler(this.NumWidth_ValueChanged);
            // 
            // lblHeight
            // 
            resources.ApplyResources(this.lblHeight, "lblHeight");
            this.lblHeight.Name = "lblHeight";
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // chkPreview
            // 
            resources.ApplyResources(this.chkPreview, "chkPreview");
            this.chkPreview.Checked = true;
            this.chkPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.UseVisualStyleBackColor = true;
            this.chkPreview.CheckedChanged += new System.EventHandler(this.ChkPreview_CheckedChanged);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // gbxFormSize
            // 
            resources.ApplyResources(this.gbxFormSize, "gbxFormSize");
            this.gbxFormSize.Controls.Add(this.numWidth);
            this.gbxFormSize.Controls.Add(this.chkAutoHeight);
            this.gbxFormSize.Controls.Add(this.lblWidth);
            this.gbxFormSize.Controls.Add(this.lblHeight);
            this.gbxFormSize.Controls.Add(this.numHeight);
            this.gbxFormSize.Name = "gbxFormSize";
            this.gbxFormSize.TabStop = false;
            // 
            // gbxDisplayOptions
            // 
            resources.ApplyResources(this.gbxDisplayOptions, "gbxDisplayOptions");
            this.gbxDisplayOptions.Controls.Add(this.chkModeless);
            this.gbxDisplayOptions.Controls.Add(this.chkAutoLocation);
            this.gbxDisplayOptions.Controls.Add(this.gbxLocation);
            this.gbxDisplayOptions.Name = "gbxDisplayOptions";
            this.gbxDisplayOptions.TabStop = false;
            // 
            // chkModeless
            // 
            resources.ApplyResources(this.chkModeless, "chkModeless");
            this.chkModeless.Name = "chkModeless";
            this.chkModeless.UseVisualStyleBackColor = true;
            // 
            // chkAutoLocation
            // 
            resources.ApplyResources(this.chkAutoLocation, "chkAutoLocation");
            this.chkAutoLocation.Name = "chkAutoLocation";
            this.chkAutoLocation.UseVisualStyleBackColor = true;
            this.chkAutoLocation.CheckedChanged += new System.EventHandler(this.ChkDisableLocation_CheckedChanged);
            // 
            // gbxLocation
            // 
            resources.ApplyResources(this.gbxLocation, "gbxLocation");
            this.gbxLocation.Controls.Add(this.numTop);
            this.gbxLocation.Controls.Add(this.lblTop);
            this.gbxLocation.Controls.Add(this.numLeft);
            this.gbxLocation.Controls.Add(this.chkCenterOnScreen);
            this.gbxLocation.Controls.Add(this.lblLeft);
            this.gbxLocation.Name = "gbxLocation";
            this.gbxLocation.TabStop = false;
            // 
            // numTop
            // 
            resources.ApplyResources(this.numTop, "numTop");
            this.numTop.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numTop.Name = "numTop";
            // 
            // lblTop
            // 
            resources.ApplyResources(this.lblTop, "lblTop");
            this.lblTop.Name = "lblTop";
            // 
            // numLeft
            // 
            resources.ApplyResources(this.numLeft, "numLeft");
            this.numLeft.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numLeft.Name = "numLeft";
            // 
            // chkCenterOnScreen
            // 
            resources.ApplyResources(this.chkCenterOnScreen, "chkCenterOnScreen");
            this.chkCenterOnScreen.Checked = true;
            this.chkCenterOnScreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCenterOnScreen.Name = "chkCenterOnScreen";
            this.chkCenterOnScreen.UseVisualStyleBackColor = true;
            this.chkCenterOnScreen.CheckedChanged += new System.EventHandler(this.ChkCenterOnScreen_CheckedChanged);
            // 
            // lblLeft
            // 
            resources.ApplyResources(this.lblLeft, "lblLeft");
            this.lblLeft.Name = "lblLeft";
            // 
            // txtFormTitle
            // 
            resources.ApplyResources(this.txtFormTitle, "txtFormTitle");
            this.txtFormTitle.Name = "txtFormTitle";
            this.txtFormTitle.TextChanged += new System.EventHandler(this.txtFormTitle_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbxUIOption
            // 
            resources.ApplyResources(this.gbxUIOption, "gbxUIOption");
            this.gbxUIOption.Controls.Add(this.optCustomUI);
            this.gbxUIOption.Controls.Add(this.optSetToExcelOnlineUI);
            this.gbxUIOption.Controls.Add(this.optSetToVBADefault);
            this.gbxUIOption.Name = "gbxUIOption";
            this.gbxUIOption.TabStop = false;
            // 
            // optCustomUI
            // 
            resources.ApplyResources(this.optCustomUI, "optCustomUI");
            this.optCustomUI.Checked = true;
            this.optCustomUI.Name = "optCustomUI";
            this.optCustomUI.TabStop = true;
            this.optCustomUI.UseVisualStyleBackColor = true;
            this.optCustomUI.CheckedChanged += new System.EventHandler(this.optCustomUI_CheckedChanged);
            // 
            // optSetToExcelOnlineUI
            // 
            resources.ApplyResources(this.optSetToExcelOnlineUI, "optSetToExcelOnlineUI");
            this.optSetToExcelOnlineUI.Name = "optSetToExcelOnlineUI";
            this.optSetToExcelOnlineUI.UseVisualStyleBackColor = true;
            this.optSetToExcelOnlineUI.CheckedChanged += new System.EventHandler(this.optSetToExcelOnlineUI_CheckedChanged);
            // 
            // optSetToVBADefault
            // 
            resources.ApplyResources(this.optSetToVBADefault, "optSetToVBADefault");
            this.optSetToVBADefault.Name = "optSetToVBADefault";
            this.optSetToVBADefault.UseVisualStyleBackColor = true;
            this.optSetToVBADefault.CheckedChanged += new System.EventHandler(this.optSetToVBADefault_CheckedChanged);
            // 
            // lblDesignWarning
            // 
            resources.ApplyResources(this.lblDesignWarning, "lblDesignWarning");
            this.lblDesignWarning.ForeColor = System.Drawing.Color.Red;
            this.lblDesignWarning.Name = "lblDesignWarning";
            // 
            // FrmUserFormBuilder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDesignWarning);
            this.Controls.Add(this.gbxUIOption);
            this.Controls.Add(this.txtFormTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbxDisplayOptions);
            this.Controls.Add(this.gbxFormSize);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.chkPreview);            
            this.Controls.Add(this.gbxFontAndColor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.gbxControls);
            this.Controls.Add(this.txtFormName);
            this.Controls.Add(this.lblFormName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserFormBuilder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUserFormBuilder_FormClosing);
            this.Load += new System.EventHandler(this.FrmUserFormBuilder_Load);
            this.Move += new System.EventHandler(this.FrmUserFormBuilder_Move);
            this.gbxControls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControls)).EndInit();
            this.gbxFontAndColor.ResumeLayout(false);
            this.gbxFontAndColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.gbxFormSize.ResumeLayout(false);
            this.gbxFormSize.PerformLayout();
            this.gbxDisplayOptions.ResumeLayout(false);
            this.gbxDisplayOptions.PerformLayout();
            this.gbxLocation.ResumeLayout(false);
            this.gbxLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            this.gbxUIOption.ResumeLayout(false);
            this.gbxUIOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
