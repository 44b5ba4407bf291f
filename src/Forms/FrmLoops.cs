/*
 * Implements a WinForms dialog where the user picks what to loop over, up to three loop actions
 * and optional criteria, and it calls GenerateCode after changes. ShowModeless is the main entry
 * point. It takes the Connect host bridge and a CodePane, resets resources and flags, and shows
 * the form owned by the host's main window. It then replays the stored loop and action indexes
 * through CbxLoops_SelectedIndexChanged, which pushes the loop type into the six action and
 * criteria controls and shows only the inputs that loop type needs. That handler also fills the
 * start and end fields from the host's selection and last used cell, and fills the sheet list from
 * Sheets. Most change handlers return at once until EnableEventHandler(true) sets bEnableCodeGen.
 * Left clicks on the Titlebar label are caught by the IMessageFilter and turned into a window
 * drag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PelneLia.Interop.VBAExtensibility;
using Utils = ValneTec.Utils;

namespace ValneTec.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        #region Startup - Init
        /// <summary>
        /// Registers the form as a message filter on the current thread's message loop so
        /// PreFilterMessage sees every left click, and marks Titlebar as a drag handle for it.
        /// </summary>
        public FrmLoops(bool thread = false)
        {
            InitializeComponent();
            Application.AddMessageFilter(this);
            controlsToMove.Add(this.Titlebar);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Host bridge used for the range selection, the last used cell, the owner window and the
        /// saved location; it stays null until a Show method or the Connect setter assigns it.
        /// </summary>
        private Connect connect = null;
        /// <summary>
        /// While bEnableCodeGen is false, the guarded handlers return before doing any layout or
        /// calling GenerateCode. That includes CbxLoops_SelectedIndexChanged, so the replay inside
        /// ShowModeless only has effect once this has been called with true.
        /// </summary>
        public void EnableEventHandler( bool enable )
        {
            bEnableCodeGen = enable;
        }
        public Connect Connect
        {
            get
            {
                return connect;
            }
            set
            {
                connect = value;
            }
        }

        /// <summary>
        /// Returns the visible text of the loop combo, which is the chosen loop name once the list
        /// is filled.
        /// </summary>
        public string LoopString
        {
            get
            {
                return this.cbxLoops.Text;
            }
        }

        public string ActString
        {
            get
            {
                return this.loopAction1.ActString; 
            }
        }

        public string CrtString
        {
            get
            {
                return this.loopCriteria1.CrtString;
            }
        }

        /// <summary>
        /// Returns strCode, which starts as an empty string.
        /// </summary>
        public string GeneratedCode
        {
            get
            {
                return this.strCode; 
            }
        }

        /// <summary>
        /// Requested loop index, kept so ShowModeless can apply it after the combo has been filled;
        /// IndexOfCriteria also reads it.
        /// </summary>
        private int _nIndexOfLoop = 0;
        /// <summary>
        /// The getter reads the live combo, so it can differ from the stored request. The setter
        /// always stores the value but selects it only when the combo already has more items than
        /// the value. For example, setting 5 on an empty combo (Count 0) only stores it.
        /// </summary>
        public int IndexOfLoop
        {
            get 
            {
                return cbxLoops.SelectedIndex;
            }
            set
            {
                this._nIndexOfLoop = value;
                if( cbxLoops.Items.Count > value )
                    cbxLoops.SelectedIndex = value;                
            }
        }
        /// <summary>
        /// Requested action index, re-applied by ShowModeless after the loop type has been pushed
        /// into the action controls.
        /// </summary>
        private int _nIndexOfAction = 0;
        public int IndexOfAction
        {
            get
            {
                return loopAction1.ActIndex;
            }
            set
            {
                this._nIndexOfAction = value;
                loopAction1.ActIndex = value;
            }
        }

        /// <summary>
        /// When the stored loop index (not the live combo) is 5 and the caller asks for criteria 3,
        /// criteria 2 is used instead and the sheet combo moves to its second entry. Any other pair
        /// is passed straight through. The sheet combo must already hold at least two items, or
        /// setting SelectedIndex to 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public int IndexOfCriteria
        {
            get
            {
                return loopCriteria1.CrtIndex;
            }
            set
            {
                if (this._nIndexOfLoop == 5 && value == 3)
                {
                    loopCriteria1.CrtIndex = 2;
                    cbxSheet.SelectedIndex = 1;     // set to first sheet by default
                }
                else
                {
                    loopCriteria1.CrtIndex = value;
                }
            }
        }

        public string ValueOfCriteria
        {
            get
            {
                return loopCriteria1.CrtValue;
            }
            set
            {
                loopCriteria1.CrtValue = value;
            }
        }

        /// <summary>
        /// Kept so FrmLoops_Load can re-apply the criteria checkbox state after the form is
        /// created.
        /// </summary>
        private bool _bEnableCriteria = false;
        public bool EnableCriteria
        {
            get
            {
                return chkDefineCriteria.Checked;
            }
            set
            {
                _bEnableCriteria = value;
                chkDefineCriteria.Checked = value;
            }
        }
 
        /// <summary>
        /// ShowModeless clears all three flags each time it shows the form.
        /// </summary>
        public bool NeedMacroSaveSheet { get; set; }
        public bool NeedMacroSaveWorkbook { get; set; }
        public bool NeedMacroSendEmail { get; set; }

        /// <summary>
        /// Write-only source for LoadSheetNames. It must be set before a loop type that lists
        /// sheets is selected. For the Sheets loop it needs at least two entries, because index 1
        /// is read directly.
        /// </summary>
        public List<string> Sheets
        {
            set
            {
                lstSheet = value;
            }
        }
        #endregion        

        #region Field
        /// <summary>
        /// Standard Win32 message values: WM_NCLBUTTONDOWN (0xA1) is a mouse press in the
        /// non-client area, HT_CAPTION (2) means that press hit the caption, and WM_LBUTTONDOWN
        /// (0x201) is a client-area left press.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;
        public const int WM_LBUTTONDOWN = 513;

        private bool bForceClose = false;
        /// <summary>
        /// When true, both Show methods ask the host to restore the form's saved position before
        /// showing it.
        /// </summary>
        public bool bSaveLocation = false;
        /// <summary>
        /// Gate read by the guarded change handlers; only EnableEventHandler and direct access
        /// change it.
        /// </summary>
        public bool bEnableCodeGen = false;
        public bool bInsert = false;
        private string strCode = "";

        private CodePane pane;
        /// <summary>
        /// Sheet names supplied through the Sheets property.
        /// </summary>
        private List<string> lstSheet;
        private bool bIsOneDim = false;             // initialize to sent value from App
        private bool bIsOneDimRow = true;           // initialize to oneD row selected
        private int nLeft = 100;
        private int nTop = 100;
        /// <summary>
        /// Controls whose left-button press starts a window drag in PreFilterMessage; the
        /// constructor adds only Titlebar.
        /// </summary>
        private HashSet<Control> controlsToMove = new HashSet<Control>();

        private System.ComponentModel.IContainer components = null;
        private ValneTec.UserCtrl.LoopAction loopAction1;
        private ValneTec.UserCtrl.LoopAction loopAction2;
        private ValneTec.UserCtrl.LoopAction loopAction3;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.ComboBox cbxLoops;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.ComboBox cbxSheet;
        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.CheckBox chkDefineCriteria;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Button btnCopy1;
        private System.Windows.Forms.Button btnInsert1;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlCriteria;
        private System.Windows.Forms.CheckBox chkMatchAction;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnInsert2;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button btnCopy2;
        private System.Windows.Forms.GroupBox gbxLoopThrough;
        private System.Windows.Forms.GroupBox gbxAction;
        private System.Windows.Forms.GroupBox gbxCriteria;
        private ValneTec.UserCtrl.LoopCriteria loopCriteria3;
        private ValneTec.UserCtrl.LoopCriteria loopCriteria2;
        private ValneTec.UserCtrl.LoopCriteria loopCriteria1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCriteria3;
        private System.Windows.Forms.CheckBox chkCriteria2;
        private System.Windows.Forms.Panel pnlLoopNumber;
        private System.Windows.Forms.TextBox txtStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.TextBox txtEndNumber;
        private System.Windows.Forms.Label lblEndNumber;
        private System.Windows.Forms.TextBox txtStartNumber;
        private System.Windows.Forms.Label lblStartNumber;
        private ValneTec.UserCtrl.CodeTextBox txtLoopCode;
        private System.Windows.Forms.Label lblBorderExt1;
        private System.Windows.Forms.Label Titlebar;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.Label lblNoCriteria;
        private System.Windows.Forms.Label lblBorderCriteria;
        private System.Windows.Forms.Label lblBorderNoCriteria;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblBorderExt2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.ComboBox cbxEndCell;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Button btnHelp;
        #endregion

        #region Methods
        /// <summary>
        /// Lighter alternative to ShowModeless. It only stores the host and pane, optionally
        /// restores the saved location and shows the form owned by the host's main window. It does
        /// no resource reset, flag reset, loop replay or regeneration.
        /// </summary>
        public void ShowOnly(Connect cnt, CodePane pane, Point location)
        {
            connect = cnt;
            this.pane = pane;
            if( bSaveLocation )
                connect.RestoreFormLocation(this);
            System.Windows.Forms.IWin32Window parent = connect.GetMainWindowHandle();
            this.Show(parent);
        }
        /// <summary>
        /// Steps run in this order. ReApplyResources puts the layout back to its resource values.
        /// The three macro flags are cleared and the form is shown or kept hidden. Next the host
        /// goes into the action controls, the stored loop index is selected and the loop handler is
        /// called directly. That direct call is needed because setting SelectedIndex to its current
        /// value raises no SelectedIndexChanged event. Last, the stored action index is re-applied
        /// and code is generated.
        /// </summary>
        public void ShowModeless(Connect cnt, CodePane pane, bool bVisible = true)
        {
            ReApplyResources();

            NeedMacroSaveSheet = false;
            NeedMacroSaveWorkbook = false;
            NeedMacroSendEmail = false;

            connect = cnt;
            this.pane = pane;

            if (bSaveLocation)
                connect.RestoreFormLocation(this);

            if (bVisible)
            {
                System.Windows.Forms.IWin32Window parent = connect.GetMainWindowHandle();
                this.Visible = false;   // explicitly hide and wait for action completion before make it visible.
                this.Show(parent);      // cannot use ShowModeless() cause won't work : Active Form is the Main Form !!!
                this.Visible = true;
                // Pumps pending messages so the newly shown form paints before the slower setup
                // below runs.
                Application.DoEvents();
            }
            else
            {
                // Even when hidden, the form still gets the full setup and code generation below.
                this.Visible = false;
            }

            int nStart = Environment.TickCount;
            loopAction1.SetConnect(cnt);
            loopAction2.SetConnect(cnt);
            loopAction3.SetConnect(cnt);
            int nEnd = Environment.TickCount - nStart;

            // Done after SetConnect, because the loop handler reads the selection through connect.
            cbxLoops.SelectedIndex = _nIndexOfLoop;

            int nStart1 = Environment.TickCount;
            CbxLoops_SelectedIndexChanged(null, null);
            int nEnd1 = Environment.TickCount - nStart1;

            loopAction1.ActIndex = _nIndexOfAction;
            GenerateCode();
        }

        /// <summary>
        /// Reloads each listed control's localized properties from the form's resources, plus the
        /// form itself through "$this". Any text changed at runtime, such as lblStart becoming
        /// "Start Row", reverts until the loop handler sets it again. lblStart and lblEnd load the
        /// keys "lblRange" and "lblEndCell", not their own names. Controls that are not listed,
        /// such as lblWarning and btnHelp, keep their current state.
        /// </summary>
        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoops));
            resources.ApplyResources(this.lblLoop, "lblLoop");
            resources.ApplyResources(this.cbxLoops, "cbxLoops");
            resources.ApplyResources(this.lblStart, "lblRange");
            resources.ApplyResources(this.txtRange, "txtRange");
            resources.ApplyResources(this.lblEnd, "lblEndCell");
            resources.ApplyResources(this.cbxEndCell, "cbxEndCell");
            resources.ApplyResources(this.cbxSheet, "cbxSheet");
            resources.ApplyResources(this.lblSheet, "lblSheet");
            resources.ApplyResources(this.chkDefineCriteria, "chkDefineCriteria");
            resources.ApplyResources(this.btnClose1, "btnClose1");
            resources.ApplyResources(this.btnCopy1, "btnCopy1");
            resources.ApplyResources(this.btnInsert1, "btnInsert1");
            resources.ApplyResources(this.pnlButton, "pnlButton");
            resources.ApplyResources(this.pnlCriteria, "pnlCriteria");
            resources.ApplyResources(this.gbxCriteria, "gbxCriteria");
            resources.ApplyResources(this.textBox3, "textBox3");
            resources.ApplyResources(this.chkCriteria3, "chkCriteria3"); 
            resources.ApplyResources(this.textBox2, "textBox2");
            resources.ApplyResources(this.chkCriteria2, "chkCriteria2"); 
            resources.ApplyResources(this.loopCriteria3, "loopCriteria3");
            resources.ApplyResources(this.loopCriteria2, "loopCriteria2");
            resources.ApplyResources(this.loopCriteria1, "loopCriteria1");
            resources.ApplyResources(this.chkMatchAction, "chkMatchAction");
            resources.ApplyResources(this.panel3, "panel3");
            resources.ApplyResources(this.btnInsert2, "btnInsert2");
            resources.ApplyResources(this.btnClose2, "btnClose2");
            resources.ApplyResources(this.btnCopy2, "btnCopy2");
            resources.ApplyResources(this.gbxLoopThrough, "gbxLoopThrough");
            resources.ApplyResources(this.pnlLoopNumber, "pnlLoopNumber");
            resources.ApplyResources(this.txtStep, "txtStep");
            resources.ApplyResources(this.lblStep, "lblStep");
            resources.ApplyResources(this.txtEndNumber, "txtEndNumber");
            resources.ApplyResources(this.lblEndNumber, "lblEndNumber");
            resources.ApplyResources(this.txtStartNumber, "txtStartNumber");
            resources.ApplyResources(this.lblStartNumber, "lblStartNumber");
            resources.ApplyResources(this.gbxAction, "gbxAction");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.loopAction1, "loopAction1");
            resources.ApplyResources(this.loopAction2, "loopAction2");
            resources.ApplyResources(this.loopAction3, "loopAction3");
            resources.ApplyResources(this.lblBorderExt1, "lblBorderExt1");
            resources.ApplyResources(this.Titlebar, "Titlebar");
            resources.ApplyResources(this.lblCriteria, "lblCriteria");
            resources.ApplyResources(this.lblNoCriteria, "lblNoCriteria");
            resources.ApplyResources(this.lblBorderCriteria, "lblBorderCriteria");
            resources.ApplyResources(this.lblBorderNoCriteria, "lblBorderNoCriteria");
            resources.ApplyResources(this.label2, "label2");
            resources.ApplyResources(this.lblBorderExt2, "lblBorderExt2");
            resources.ApplyResources(this.picClose, "picClose");
            resources.ApplyResources(this.txtLoopCode, "txtLoopCode");
            resources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// Runs for every message on the thread before it is dispatched. On a left press over a
        /// registered control, it releases mouse capture and sends the form a caption-hit
        /// non-client press. Windows then starts a normal move drag, and returning true swallows
        /// the original click. Control.FromHandle gives null for windows that are not managed
        /// controls, and the set does not contain null. Every other message passes through by
        /// returning false.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                Control c = Control.FromHandle(m.HWnd);

                if (controlsToMove.Contains(c))
                {
                    NativeMethods.ReleaseCapture();
                    NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, 
                                              (IntPtr)HT_CAPTION, (IntPtr)0);
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Fills the loop list from LoopNames and selects the first entry; that selection does
        /// nothing while the code-gen gate is closed.
        /// </summary>
        private void FrmLoops_Load(object sender, EventArgs e)
        {
            cbxLoops.Items.Clear();
            cbxLoops.Items.AddRange( Utils.Enum_Definition.LoopNames );
            cbxLoops.SelectedIndex = 0;
            
            //-- Resize ComboBox1 DropDown width to show long items at start
            cbxEndCell.DropDownWidth = 140;

            this.toolTip.SetToolTip(this.lblLoop, Utils.TooltipUtils.Tooltip_LoopBuilder_LoopThrough);
            this.toolTip.SetToolTip(this.cbxLoops, Utils.TooltipUtils.Tooltip_LoopBuilder_LoopThrough);

            this.toolTip.SetToolTip(this.lblSheet, Utils.TooltipUtils.Tooltip_LoopBuilder_DefineSheet);
            this.toolTip.SetToolTip(this.cbxSheet, Utils.TooltipUtils.Tooltip_LoopBuilder_DefineSheet);

            this.toolTip.SetToolTip(this.gbxAction, Utils.TooltipUtils.Tooltip_LoopBuilder_Actions);
            this.toolTip.SetToolTip(this.loopAction1, Utils.TooltipUtils.Tooltip_LoopBuilder_Actions);
            this.toolTip.SetToolTip(this.loopAction2, Utils.TooltipUtils.Tooltip_LoopBuilder_Actions);
            this.toolTip.SetToolTip(this.loopAction3, Utils.TooltipUtils.Tooltip_LoopBuilder_Actions);

            this.toolTip.SetToolTip(this.chkDefineCriteria, Utils.TooltipUtils.Tooltip_LoopBuilder_DefineCriteria);
            this.toolTip.SetToolTip(this.chkMatchAction, Utils.TooltipUtils.Tooltip_LoopBuilder_MatchActionWithCriteria);

            this.toolTip.SetToolTip(this.gbxCriteria, Utils.TooltipUtils.Tooltip_LoopBuilder_Criteria);
            this.toolTip.SetToolTip(this.loopCriteria1, Utils.TooltipUtils.Tooltip_LoopBuilder_Criteria);
            this.toolTip.SetToolTip(this.loopCriteria2, Utils.TooltipUtils.Tooltip_LoopBuilder_Criteria);
            this.toolTip.SetToolTip(this.loopCriteria3, Utils.TooltipUtils.Tooltip_LoopBuilder_Criteria);

            // Restores the stored criteria state, then calls the parameterless layout method
            // directly so panels and code are updated even while the event handler is gated.
            chkDefineCriteria.Checked = _bEnableCriteria;
            ChkNoCriteria_CheckedChanged();
       }

        /// <summary>
        /// Load Range array, start cell and end cell in user interface.
        /// </summary>
        /// <param name="loopThrough">
        /// loop statement selected
        /// </param>
        private void LoadStartAndEndRange( Utils.Enum_Loops loopThrough )
        {
            // Both values come from the host. When the last used cell does not pass IsCell, the
            // defaults "A" and "1" stand in for its column and row.
            string selRange = connect.GetRangeSelection(true);
            string lastCell = connect.GetLastUsedCell(true);
            string col = "A";
            string row = "1";
            if( Utils.StringUtils.IsCell(lastCell) )
            {
                string[] lastCells = Utils.StringUtils.SplitCell(lastCell);
                col = lastCells[0];
                row = lastCells[1];
            }
            // Despite its name, nCol holds the last used row number. int.Parse throws
            // FormatException if the row part is not an integer.
            int nCol = int.Parse(row);

            txtRange.Visible = true;
            lblEnd.Visible = true;
            cbxEndCell.Visible = true;

            // A single cell is split into column and row parts; anything else is split at the
            // colon into its two ends.
            string[] rng;
            if (Utils.StringUtils.IsCell(selRange))
                rng = Utils.StringUtils.SplitCell(selRange);
            else
                rng = Utils.StringUtils.SplitByColon(selRange);
            // The end combo gets keyword entries for the loop type. Its text may be one of those
            // keywords or an address, and TxtControl_TextChanged accepts both.
            cbxEndCell.Items.Clear();
            switch (loopThrough)
            {
                case Utils.Enum_Loops.Cells:
                    cbxEndCell.Items.Add("Last Used Cell");
                    cbxEndCell.Items.Add("Last Used Cell in Row");
                    cbxEndCell.Items.Add("Last Used Cell in Column");

                    // The range check comes first, so a cell:cell selection is handled here and
                    // not as a single cell. If no branch matches, both fields keep their previous
                    // text.
                    if (Utils.StringUtils.IsRange(selRange))    // either rows or cols or rows:cols or cell:cell
                    {
                        txtRange.Text = rng[0];
                        cbxEndCell.Text = rng[1];
                    }
                    else if( Utils.StringUtils.IsCell(selRange) )
                    {
                        txtRange.Text = selRange;
                        // The end cell stays in the selected column and goes down to whichever row
                        // is larger. Example: selection C5 with last used F20 gives 20 > 5, so the
                        // end is C20. Selection C30 gives 20 > 30 false, so the end is C30.
                        int nRow = int.Parse(rng[1]);
                        cbxEndCell.Text = rng[0] + ((nCol > nRow) ? row : rng[1]);
                    }
                    else if (Utils.StringUtils.IsRows(selRange))
                    {
                        txtRange.Text = "A" + rng[0];
                        cbxEndCell.Text = "A" + rng[1];
                    }
                    else if (Utils.StringUtils.IsCols(selRange))
                    {
                        txtRange.Text = rng[0] + "1";
                        cbxEndCell.Text = rng[1] + "1";
                    }
                    break;
                case Utils.Enum_Loops.Rows:
                    cbxEndCell.Items.Add("Last Used Row");
                  
                    // Only the row part, index 1 of each split end, is kept for the start and end
                    // row.
                    if (Utils.StringUtils.IsRange(selRange))    // rows:rows or cell:cell
                    {
                        string[] fromRows = Utils.StringUtils.SplitCell(rng[0]);
                        string[] toRows = Utils.StringUtils.SplitCell(rng[1]);                        
                        txtRange.Text = fromRows[1];           // fromcell
                        cbxEndCell.Text = toRows[1];           // tocell
                    }
                    else if (Utils.StringUtils.IsCell(selRange) )
                    {
                        // The start is the selected row. The end is the larger of that row and the
                        // last used row, by the same rule as the Cells case.
                        txtRange.Text = rng[1];
                        int nRow = int.Parse(rng[1]);
                        cbxEndCell.Text = (nCol > nRow) ? row : rng[1];
                    }
                    else if (Utils.StringUtils.IsRows(selRange))
                    {
                        txtRange.Text = rng[0];
                        cbxEndCell.Text = rng[1];
                    }
                    else if (Utils.StringUtils.IsCols(selRange))
                    {
                        // A column selection loops from row 1 to the last used row.
                        txtRange.Text = "1";
                        cbxEndCell.Text = row;
                    }
                    break;
                case Utils.Enum_Loops.Columns:
                    cbxEndCell.Items.Add("Last Used Column");

                    if (Utils.StringUtils.IsRange(selRange))    // cols:cols or cell:cell
                    {
                        string[] fromCols = Utils.StringUtils.SplitCell(rng[0]);
                        string[] toCols = Utils.StringUtils.SplitCell(rng[1]);
                        // Only the column part, index 0 of each split end, is kept.
                        txtRange.Text = fromCols[0];           // fromcell
                        cbxEndCell.Text = toCols[0];           // tocell
                    }
                    else if( Utils.StringUtils.IsCell(selRange) )
                    {
                        // Orders the selected column and the last used column so the start comes
                        // first. Example: selection F3 with last used B9 sorts to B, then F.
                        List<string> mycol = new List<string>() { rng[0], col };
                        mycol.Sort();
                        txtRange.Text = mycol[0]; 
                        cbxEndCell.Text = mycol[1];
                    }
                    else if (Utils.StringUtils.IsRows(selRange))
                    {
                        // A row selection loops from column A to the last used column.
                        txtRange.Text = "A";
                        cbxEndCell.Text = col;
                    }
                    else if (Utils.StringUtils.IsCols(selRange))
                    {
                        txtRange.Text = rng[0];
                        cbxEndCell.Text = rng[1];
                    }
                    break;
            }
        }

        /// <summary>
        /// Load Sheet names in user interface.
        /// </summary>
        /// <param name="bOnlyAllSheets">only add "All Sheets" in the Sheets Combobox if true</param>
        private void LoadSheetNames( bool bOnlyAllSheets = false )
        {
            // Setting SelectedIndex below raises CbxSheet_SelectedIndexChanged, which is not
            // gated, so this always triggers GenerateCode. It throws ArgumentOutOfRangeException
            // if nothing was added.
            cbxSheet.Items.Clear();
            if (bOnlyAllSheets)
            {
                cbxSheet.Items.Add(lstSheet[1]);
            }
            else
            {
                for (int i = 0; i < lstSheet.Count; i++)
                {
                    cbxSheet.Items.Add(lstSheet[i]);
                }
            }
            cbxSheet.SelectedIndex = 0;
        }

        private void LoadSheetLevels()
        {
            cbxSheet.Items.Clear();
            // Used for the NamedRanges loop. The sheet combo then lists NamedRangeLevels instead
            // of sheet names, and the first level is selected.
            cbxSheet.Items.AddRange(Utils.Enum_Definition.NamedRangeLevels);
            cbxSheet.SelectedIndex = 0;
        }

        /// <summary>
        /// Parses with the current culture and default number styles, so a result like "1,5" versus
        /// "1.5" depends on the culture.
        /// </summary>
        private bool IsNumeric( string value )
        {
            double dbl;
            return double.TryParse(value, out dbl);
        }

        #endregion

        #region Control Event Handlers  
        /// <summary>
        /// Not gated, so this also fires while LoadSheetNames and LoadSheetLevels refill the list.
        /// </summary>
        private void CbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void CbxLoops_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows typed characters, so the loop can only change by picking from the list.
            e.Handled = true;
        }

        private void CbxLoops_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            // The selected index is cast straight to Enum_Loops, so the order of LoopNames must
            // match the enum order.
            Utils.Enum_Loops loopThrough = (Utils.Enum_Loops)cbxLoops.SelectedIndex;
            // Pushes the loop type into every action and criteria control before the layout switch
            // and the code generation that depend on it.
            loopAction1.LoopType = loopThrough;
            loopAction2.LoopType = loopThrough;
            loopAction3.LoopType = loopThrough;

            loopCriteria1.LoopType = loopThrough;
            loopCriteria2.LoopType = loopThrough;
            loopCriteria3.LoopType = loopThrough;

            switch ((Utils.Enum_Loops)cbxLoops.SelectedIndex)
            {
                case Utils.Enum_Loops.Cells:
                    lblStart.Visible = true;
                    txtRange.Visible = true;
                    lblEnd.Visible = true;
                    cbxEndCell.Visible = true;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;
                    lblStart.Text = "Start Cell";
                    lblEnd.Text = "End Cell";
                    // LoadStartAndEndRange runs before LoadSheetNames. The sheet reload triggers
                    // one GenerateCode through the sheet event, and the call at the end of this
                    // method runs it again with the final state.
                    LoadStartAndEndRange(loopThrough);
                    LoadSheetNames();
                    break;
                case Utils.Enum_Loops.Rows:
                    lblStart.Visible = true;
                    txtRange.Visible = true;
                    lblEnd.Visible = true;
                    cbxEndCell.Visible = true;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;
                    lblStart.Text = "Start Row";
                    lblEnd.Text = "End Row";
                    LoadStartAndEndRange(loopThrough);
                    LoadSheetNames();
                    break;
                case Utils.Enum_Loops.Columns:
                    lblStart.Visible = true;
                    txtRange.Visible = true;
                    lblEnd.Visible = true;
                    cbxEndCell.Visible = true;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;
                    lblStart.Text = "Start Column";
                    lblEnd.Text = "End Column";
                    LoadStartAndEndRange(loopThrough);
                    LoadSheetNames();
                    break;
                case Utils.Enum_Loops.Sheets:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;
                    // The Sheets loop offers only lstSheet[1].
                    LoadSheetNames( true );
                    break;
                case Utils.Enum_Loops.Workbooks:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = false;
                    cbxSheet.Visible = false;
                    pnlLoopNumber.Visible = false;
                    break;
                case Utils.Enum_Loops.Shapes:
                case Utils.Enum_Loops.Charts:
                case Utils.Enum_Loops.PivotTables:
                case Utils.Enum_Loops.Tables:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;
                    LoadSheetNames( false );
                    break;    
                // Only shows the number panel; the start, end and sheet controls keep whatever
                // visibility the previous loop type left them with.
                case Utils.Enum_Loops.Numbers:
                    pnlLoopNumber.Visible = true;
                    break;
                case Utils.Enum_Loops.NamedRanges:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;
                    LoadSheetLevels();
                    break;
                default:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = false;
                    cbxSheet.Visible = false;
                    pnlLoopNumber.Visible = false;
                    break;
            }  
            GenerateCode();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Gated wrapper. The checkbox it serves is chkDefineCriteria.
        /// </summary>
        private void ChkNoCriteria_CheckedChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            ChkNoCriteria_CheckedChanged();        
        }

        /// <summary>
        /// Ungated layout logic shared with FrmLoops_Load. Defining criteria swaps the button panel
        /// for the criteria panel. Unless action 1 or 2 is a delete or close action, it then sets
        /// whether actions 2 and 3 are enabled. Without criteria both are enabled. With criteria
        /// and matching on, each follows its criteria checkbox. With criteria and matching off,
        /// both are enabled. With a delete or close action, their enabled state is left as it was.
        /// </summary>
        private void ChkNoCriteria_CheckedChanged()
        {   
            pnlButton.Visible = !chkDefineCriteria.Checked;
            pnlCriteria.Visible = chkDefineCriteria.Checked;

            lblCriteria.Visible = chkDefineCriteria.Checked;
            lblBorderCriteria.Visible = chkDefineCriteria.Checked;

            bool bIsDeleteRow = IsDeleteAction(1) || IsDeleteAction(2);
            if (!bIsDeleteRow)
            {
                if (chkMatchAction.Enabled)
                {
                    if (!chkDefineCriteria.Checked)               // No defined criteria - "All" items to criteria
                    {
                        loopAction2.Enabled = true;
                        loopAction3.Enabled = true;
                    }
                    else
                    {
                        if (chkMatchAction.Checked)
                        {
                            loopAction2.Enabled = chkCriteria2.Checked;
                            loopAction3.Enabled = chkCriteria3.Checked;
                        }
                        else
                        {
                            loopAction2.Enabled = true;
                            loopAction3.Enabled = true;
                        }
                    }
                }
            }

            GenerateCode();
        }

        private void ChkMatchAction_CheckedChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            // Applies the same action 2/3 rule as the criteria layout, but only while the match
            // checkbox is enabled.
            if (chkMatchAction.Enabled)
            {
                if (chkMatchAction.Checked)
                {
                    loopAction2.Enabled = chkCriteria2.Checked;
                    loopAction3.Enabled = chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            GenerateCode();
        }

        /// <summary>
        /// Turns the second criteria control on or off with its checkbox. Unless action 1 is a
        /// delete or close action, actions 2 and 3 then follow their criteria checkboxes when
        /// matching is on, and are both enabled otherwise. This handler does not look at
        /// chkMatchAction.Enabled.
        /// </summary>
        private void ChkCriteria2_CheckedChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            this.loopCriteria2.Enabled = chkCriteria2.Checked;

            bool bIsDeleteRow = IsDeleteAction(1);
            if (!bIsDeleteRow)
            {
                if (chkMatchAction.Checked)
                {
                    loopAction2.Enabled = chkCriteria2.Checked;
                    loopAction3.Enabled = chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            GenerateCode();
        }

        /// <summary>
        /// Same as the second-criteria handler but for criteria 3; it skips the re-enable step when
        /// action 1 or action 2 is a delete or close action.
        /// </summary>
        private void ChkCriteria3_CheckedChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            this.loopCriteria3.Enabled = chkCriteria3.Checked;

            bool bIsDeleteRow = IsDeleteAction(1) || IsDeleteAction(2);
            if (!bIsDeleteRow)
            {
                if (chkMatchAction.Checked)
                {
                    loopAction2.Enabled = chkCriteria2.Checked;
                    loopAction3.Enabled = chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            GenerateCode();
        }

        private void PicClose_MouseHover(object sender, EventArgs e)
        {
            // Swaps in the hover image; PicClose_MouseLeave puts the normal image back.
            picClose.BackgroundImage = Properties.Resources.close_h;
        }

        private void PicClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.BackgroundImage = Properties.Resources.close;
        }

        /// <summary>
        /// Shared handler that identifies its sender by control Name, so the names "txtRange" and
        /// "cbxEndCell" must stay as they are. GenerateCode runs for every sender, even when the
        /// entry is flagged as invalid.
        /// </summary>
        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            Control txt = (Control)sender;
            if (txt.Name == "txtRange" || txt.Name == "cbxEndCell")
            {
                Utils.Enum_Loops loopType = (Utils.Enum_Loops)this.IndexOfLoop;
                string str = txt.Text;
                bool bDisplay = true;                
                if (txt.Name == "cbxEndCell")
                {
                    ComboBox cb = (ComboBox)txt;
                    // A case-insensitive match with one of the end combo's keywords counts as
                    // valid. Example: "last used row" matches "Last Used Row", so no warning is
                    // shown.
                    foreach (string item in cb.Items)
                    {
                        if (item.ToLower() == str.ToLower())
                        {
                            bDisplay = false;
                            break;
                        }
                    }
                }
                if (bDisplay)
                {
                    // Only the Cells, Rows and Columns cases can clear the flag; they check the
                    // text against a cell, a row or a column. A flagged entry turns red and shows
                    // lblWarning with the matching message.
                    switch (loopType)
                    {
                        case Utils.Enum_Loops.Cells:
                            bDisplay = !Utils.StringUtils.IsCell(str);
                            lblWarning.Text = "Entry must be a cell";
                            break;
                        case Utils.Enum_Loops.Rows:
                            bDisplay = !Utils.StringUtils.IsRow(str);
                            lblWarning.Text = "Entry must be a row";
                            break;
                        case Utils.Enum_Loops.Columns:
                            bDisplay = !Utils.StringUtils.IsCol(str);
                            lblWarning.Text = "Entry must be a column";
                            break;
                    }
                }
                lblWarning.Visible = bDisplay;
                txt.ForeColor = (bDisplay) ? Color.Red : Color.Black;
            }
            GenerateCode();
        }

        /// <summary>
        /// Returns true when the given slot (1 or 2) holds an action that ends the chain, per the
        /// inline comments. That means actions 15 or 19 while the loop combo is at index 0, 1 or 2,
        /// or actions 1 or 2 while it is at index 12. Any other slot number returns false. Example:
        /// loop index 1 with loopAction2.ActIndex 19 and nIndex 2 gives true.
        /// </summary>
        private bool IsDeleteAction(int nIndex)
        {
            bool bIsDeleteRow = false;
            if (nIndex == 1)
            {
                if ((cbxLoops.SelectedIndex == 0) | (cbxLoops.SelectedIndex == 1) | (cbxLoops.SelectedIndex == 2))
                {
                    if (loopAction1.ActIndex == 15 || loopAction1.ActIndex == 19)        // Rows.Delete || Columns.Delete
                    {
                        bIsDeleteRow = true;
                    }
                }
                else if (cbxLoops.SelectedIndex == 12)
                {
                    if (loopAction1.ActIndex == 1 || loopAction1.ActIndex == 2)         // Workbook.Close || Workbook.Save
                    {
                        bIsDeleteRow = true;
                    }
                }
            }
            else if (nIndex == 2)
            {
                if ((cbxLoops.SelectedIndex == 0) | (cbxLoops.SelectedIndex == 1) | (cbxLoops.SelectedIndex == 2))
                {
                    if (loopAction2.ActIndex == 15 || loopAction2.ActIndex == 19)        // Rows.Delete || Columns.Delete
                    {
                        bIsDeleteRow = true;
                    }
                }
                else if (cbxLoops.SelectedIndex == 12)
                {
                    if (loopAction2.ActIndex == 1 || loopAction2.ActIndex == 2)         // Workbook.Close || Workbook.Save
                    {
                        bIsDeleteRow = true;
                    }
                }
            }
            return bIsDeleteRow;
        }
        /// <summary>
        /// Changing action 1 first disables actions 2 and 3, and changing action 2 first disables
        /// action 3. If the changed action is not a delete or close action, the match checkbox and
        /// both later actions are enabled again. So a chain-ending action in slot 1 leaves slots 2
        /// and 3 off, and a change from loopAction3 re-enables everything. A sender of another type
        /// throws InvalidCastException at the cast; only a null sender skips the block.
        /// </summary>
        private void LoopAction_ActionChanged(object sender, EventArgs e)
        {
            if (!bEnableCodeGen)
                return;

            UserCtrl.LoopAction myloopAction = (UserCtrl.LoopAction)sender;
            if (myloopAction != null)
            {
                bool bIsDeleteRow = false;
                if (myloopAction.Name == "loopAction1")
                {
                    bIsDeleteRow = IsDeleteAction(1);

                    loopAction2.Enabled = false;
                    loopAction3.Enabled = false;

                }
                else if (myloopAction.Name == "loopAction2")
                {
                    bIsDeleteRow = IsDeleteAction(2);

                    loopAction3.Enabled = false;
                }

                if (!bIsDeleteRow)
                {
                    chkMatchAction.Enabled = true;
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }
            GenerateCode();
        }
        
        /// <summary>
        /// Not gated, so criteria edits regenerate the code even before EnableEventHandler is
        /// called.
        /// </summary>
        private void LoopCriteria_CriteriaChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        #endregion
    }
}
