/*
 * A WinForms user control that edits one action step of a loop over Excel objects. The loop type
 * picks which list of actions is offered, and the chosen action decides which cells of an
 * eleven-column table are shown and how wide each one is. The LoopType and No setters and
 * SetConnect prime the control; SetConnect must run before any range checking, because CheckRange
 * reads the workbook it stores. A selection change flows through CbxActions_SelectedIndexChanged,
 * which sets labels and visibility, then AdjustActionControls, which rewrites column widths, and
 * finally ActionChanged, after which hosts re-read the Act* getters. Each handler that raises
 * ActionChanged first returns early while bEnableEventHandler is false, so filling the controls in
 * that state raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValneTec.UserCtrl
{
    public partial class LoopAction : UserControl
    {
        /// <summary>
        /// Column indices of tblMain that match where the designer places each panel: action in
        /// column 0, sheet 1, value 2, row offset 3, column offset 4, style 5, procedure 6,
        /// before/after 7, by 8, by-which 9 and colour 10. Moving a column in the designer means
        /// changing these as well.
        /// </summary>
        const int CI_Action     = 0;
        const int CI_Sheet      = 1;
        const int CI_Value      = 2;
        const int CI_RowOffset  = 3;
        const int CI_ColOffset  = 4;
        const int CI_Style      = 5;
        const int CI_SubFunc    = 6;
        const int CI_BeforeAfter = 7;
        const int CI_By         = 8;
        const int CI_BySheet    = 9;
        const int CI_Color      = 10;

        /// <summary>
        /// Raised with null EventArgs whenever a setting the user can see changes; hosts respond by
        /// reading the Act* properties again.
        /// </summary>
        public event EventHandler ActionChanged;

        /// <summary>
        /// Selects the action list LoadActions shows and the enum that
        /// CbxActions_SelectedIndexChanged casts the selected index to.
        /// </summary>
        private Utils.Enum_Loops _loopType;

        #region Local Variables
        /// <summary>
        /// Stays null until SetConnect runs; some paths check it before calling into Excel.
        /// </summary>
        private Connect connect           = null;
        /// <summary>
        /// Workbook that was active when SetConnect ran; CheckRange resolves sheet names against
        /// it.
        /// </summary>
        private Workbook workbook         = null;
        /// <summary>
        /// Sheet names that CbxBy_SelectedIndexChanged turns into the By Which list. AddSheet and
        /// ClearSheet edit it, and LoadSheetsForMoveOrCopy replaces it with a fresh list from the
        /// connection.
        /// </summary>
        private List<string> lstSheet     = new List<string>();
        /// <summary>
        /// Start cell for copy and cut paste actions. It is kept so the range picker can receive
        /// it, and it is snapped to column A for row loops or to row 1 for column loops.
        /// </summary>
        private Range rngSelection        = null;
        /// <summary>
        /// While false, the change handlers return before doing any work or raising ActionChanged.
        /// </summary>
        public  bool bEnableEventHandler  = true;

        #endregion // Local Variables

        public LoopAction()
        {
            InitializeComponent();
            // Widens only the drop-down list to 228 pixels; the box keeps its designer width.
            cbxActions.DropDownWidth = 228;
        }

        #region Parameters

        #region Parameters for LoopAction

        /// <summary>
        /// Step number shown in the action label. The setter writes the label; this initial value
        /// does not.
        /// </summary>
        string _No = "1";
        public string No
        {
            get
            {
                return _No;
            }
            set
            {
                _No = value;
                // Trims only for display, so a No of " 3" shows "Action 3" while the getter still
                // returns " 3".
                lblAction.Text = "Action " + _No.Trim();
            }
        }

        public Utils.Enum_Loops LoopType
        {
            get { return _loopType; }
            set
            {
                _loopType = value;
                // Changing the loop type refills the action list at once, which selects the first
                // action and so runs the selection handler.
                LoadActions();
            }
            
        }

        #endregion // Parameters for LoopAction
        #region Parameters for Actions

        /// <summary>
        /// Visible text of the chosen action, not its position.
        /// </summary>
        public string ActString
        {
            get
            {
                return cbxActions.Text;
            }
        }

        public int ActIndex
        {
            get
            {
                // Returns -1 when nothing is selected.
                return cbxActions.SelectedIndex;
            }
            set
            {
                // Indexes at or beyond the item count are ignored, so an index stored for a longer
                // list leaves the current selection alone.
                if (cbxActions.Items.Count > value) 
                    cbxActions.SelectedIndex = value;
            }
        }

        public string ActStyle
        {
            get
            {
                // Holds a workbook style name or, for copy and cut paste actions, a paste type
                // label, since both share this list.
                return cbxStyle.Text;
            }
            set
            {
            }
        }

        public string ActValue
        {
            get
            {
                // Whatever the Value column is labelled as at the moment: value, formula, height,
                // width, new name, password, comment, scale or start range address.
                return txtValue.Text;
            }
        }

        //  Sub and Func
        public string Macro
        {
            get
            {
                // Trimmed name that was picked or typed in the procedure list.
                return cbxSubAndFunc.Text.Trim();
            }
        }

        public int ActRowOffset
        {
            get
            {
                // Text that is not an integer, including empty text, reads as 0, which is also the
                // default AdjustActionControls writes into the box.
                int tmp;
                if (int.TryParse(txtRowOffset.Text.Trim(), out tmp) == false)
                    return 0;
                return tmp;
            }
        }

        public int ActColOffset
        {
            get
            {
                // Falls back to 1 rather than 0, matching the "1" default placed in the box; "abc"
                // or "" gives 1, while " -2 " gives -2.
                int tmp;
                if (int.TryParse(txtColOffset.Text.Trim(), out tmp) == false)
                    return 1;
                return tmp;
            }
        }

        public string ActFindString
        {
            get
            {
                // Shares the row offset box, which the external-link Find and Replace layout
                // relabels as Find; the text is not trimmed.
                return txtRowOffset.Text;
            }
        }

        public string ActReplaceString
        {
            get
            {
                // Shares the column offset box, which the same layout relabels as Replace.
                return txtColOffset.Text;
            }
        }

        public string ActBeforeOrAfter
        {
            get
            {
                // Display text of the chosen entry, which comes from the resource strings.
                return cbxBeforeOrAfter.Text;
            }
        }

        public bool ActByWhat
        {
            get
            {
                // True when the first entry is chosen, which CbxBy_SelectedIndexChanged treats as
                // choosing the target sheet by name; any other index, including -1, means by
                // position.
                return (cbxByWhat.SelectedIndex == 0);
            }
        }

        public string ActByWhichsheet
        {
            get
            {
                // Trimmed target entry: a sheet name, a 1-based position, or Last Sheet.
                return cbxByWhich.Text.Trim();
            }
        }

        public string ActSheet
        {
            get
            {
                // Sheet for the copy or cut paste start range, as set by SetConnect, the range
                // picker or AdjustActionControls.
                return cbxSheet.Text.Trim();
            }
        }

        public string ActPasteType
        {
            get
            {
                // Maps the list position to an Excel XlPasteType constant name. This relies on the
                // paste type list being filled in enum order, as AdjustActionControls does it. No
                // selection (-1) or any position not listed gives xlPasteAll.
                switch ((Utils.Enum_PasteType)cbxStyle.SelectedIndex)
                {
                    case Utils.Enum_PasteType.Values: return "xlPasteValues";
                    case Utils.Enum_PasteType.ValuesAndNumberFormats: return "xlPasteValuesAndNumberFormats";
                    case Utils.Enum_PasteType.Formulas: return "xlPasteFormulas";
                    case Utils.Enum_PasteType.FormulasAndNumberFormats: return "xlPasteFormulasAndNumberFormats";
                    default: return "xlPasteAll";
                }
            }
        }

        public string ActColor
        {
            get
            {
                Color color = cpColor.Color;
                // Packs the colour with red in the low byte, the order Excel's Color property
                // uses. The designer default Yellow (R 255, G 255, B 0) gives 0*65536 + 255*256 +
                // 255 = 65535.
                long lcolor = color.B * 65536 + color.G * 256 + color.R;
                return lcolor.ToString();
            }
        }

        #endregion // Parameters for Actions

        #endregion // Parameters

        #region Methods
        public void SetConnect(Connect cnt)
        {
            // Init Variables
            connect = cnt;
            // Caches the active workbook and lists its sheets through the connection; calling this
            // again refreshes both.
            workbook = connect.GetActiveWorkbook();
            Worksheet activeSheet = workbook.ActiveSheet;
            List<string> sheets = connect.GetSheets(workbook.Name, false);

            // Reads the current choice before the items are cleared, so a sheet picked earlier
            // survives a refresh; only an empty choice falls back to the active sheet.
            string sheetName = cbxSheet.Text;
            cbxSheet.Items.Clear();
            cbxSheet.Items.AddRange(sheets.ToArray());

            if (sheetName == "")
            {
                cbxSheet.Text = activeSheet.Name;
            }
            else
            {
                cbxSheet.Text = sheetName;
            }
        }

        public void ClearSheet()
        {
            // Only empties the list; By Which is not rebuilt until its handler runs.
            lstSheet.Clear();
        }

        public void AddSheet(string sht)
        {
            // Appends without checking for duplicates, and the next By Which rebuild keeps
            // insertion order.
            lstSheet.Add(sht);
        }

        #endregion // Methods

        #region Helper Methods

        void LoadActions()
        {
            // Action names come from a table indexed by the loop type's integer value, so the enum
            // order and the table rows must line up. Clearing first resets the selection to -1, so
            // selecting item 0 raises SelectedIndexChanged and lays out the row for the first
            // action.
            cbxActions.Items.Clear();
            int idx = (int)_loopType;
            cbxActions.Items.AddRange(Utils.Enum_Definition.TotalActions[idx]);
            if (cbxActions.Items.Count > 0)
                cbxActions.SelectedIndex = 0;
        }

        private void RunActionChanged()
        {
            // With no subscriber this does nothing; otherwise it raises the event with null
            // arguments.
            if (ActionChanged != null)
                ActionChanged(this, null);
        }

        void CbxActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;

            string cmb = cbxActions.Text.Trim();

            // Clears any red mark that CheckRange left for an invalid start range.
            txtValue.ForeColor = Color.Black;

            // First pass: for each loop type, set the Value label and decide which of the value
            // and offset pairs are visible; column widths are left to AdjustActionControls below.
            switch (_loopType)
            {
                case Utils.Enum_Loops.Cells:
                    switch ((Utils.Enum_Actions_Cell)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_Cell.Value:
                            lblValue.Text = "Value";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.ValueOffset:
                            lblValue.Text = "Value";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true;
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.Formula:
                            lblValue.Text = "Formula";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.FormulaOffset:
                            lblValue.Text = "Formula";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true;
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.FormulaR1C1:
                            lblValue.Text = "FormulaR1C1";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.FormulaR1C1Offset:
                            lblValue.Text = "FormulaR1C1";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true;
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.Style:
                            // Fills the list from the workbook's styles and selects Normal;
                            // without a connection the list is left as it was.
                            if (connect != null)
                            {
                                List<string> lstStyles = connect.GetListOfStyle();
                                cbxStyle.Items.Clear();
                                cbxStyle.Items.AddRange(lstStyles.ToArray());
                                cbxStyle.Text = "Normal";
                                cbxStyle.DropDownWidth = cbxStyle.Width;
                            }
                            break;
                        case ValneTec.Utils.Enum_Actions_Cell.Highlight:
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.Rows:
                    switch ((Utils.Enum_Actions_Row)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_Row.Resize:
                            lblValue.Text = "Height";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.Columns:
                    switch ((Utils.Enum_Actions_Column)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_Column.Resize:
                            lblValue.Text = "Width";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.Sheets:
                    switch ((Utils.Enum_Actions_Sheet)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_Sheet.Rename:
                            lblValue.Text = "New Name";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_Sheet.Protect:
                            lblValue.Text = "Password";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_Sheet.Unprotect:
                            lblValue.Text = "Password";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_Sheet.Move:
                        case ValneTec.Utils.Enum_Actions_Sheet.Copy:
                            // Move and Copy need the sheet list and the By Which entries;
                            // AdjustActionControls sets their layout.
                            LoadSheetsForMoveOrCopy();
                            break;

                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.Shapes:
                    switch ((Utils.Enum_Actions_Object)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_Object.Rename:
                            lblValue.Text = "New Name";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.Workbooks:
                // These loop types show no value or offset inputs for any of their actions.
                case Utils.Enum_Loops.Numbers:   // Numbers
                    lblValue.Visible = false; txtValue.Visible = false;
                    lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                    lblColOffset.Visible = false; txtColOffset.Visible = false;
                    break;

                case Utils.Enum_Loops.ArrayItems:   // ArrayItems
                    switch ((Utils.Enum_Actions_ArrayItem)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_ArrayItem.DoNothing:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        case ValneTec.Utils.Enum_Actions_ArrayItem.SetValue:
                            lblValue.Text = "Value";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.NamedRanges:   // Named and unnamed Ranges
                    switch ((Utils.Enum_Actions_NamedRanges)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_NamedRanges.SetCellValue:
                            lblValue.Text = "Value";
                            lblValue.Visible = true; txtValue.Visible = true;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

                case Utils.Enum_Loops.ExternalLinks:
                    switch ((Utils.Enum_Actions_ExternalLinks)cbxActions.SelectedIndex)
                    {
                        case ValneTec.Utils.Enum_Actions_ExternalLinks.FindAndReplace:
                            // Find and Replace uses the two offset boxes as its inputs, so those
                            // stay visible while Value is hidden.
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = true; txtRowOffset.Visible = true;
                            lblColOffset.Visible = true; txtColOffset.Visible = true;
                            break;
                        default:
                            lblValue.Visible = false; txtValue.Visible = false;
                            lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                            lblColOffset.Visible = false; txtColOffset.Visible = false;
                            break;
                    }
                    break;

            }

            // Runs after the visibility pass because it overrides some labels and widths, such as
            // relabelling Value as Comment. ActionChanged is raised last so hosts read the settled
            // controls.
            AdjustActionControls(_loopType, cbxActions.SelectedIndex);
            RunActionChanged();
        }

        void LoadSubsAndFuncs()
        {
            // Needs connect to be set; it runs each time a Macro action is laid out and replaces
            // the whole list.
            List<string> lst = connect.GetListProcedures();
            cbxSubAndFunc.Items.Clear();
            cbxSubAndFunc.Items.AddRange(lst.ToArray());
        }

        void LoadSheetsForMoveOrCopy()
        {
            // Replaces any names added through AddSheet with the connection's list, then rebuilds
            // By Which by calling its handler directly with null arguments. That rebuild is
            // skipped while bEnableEventHandler is false.
            lstSheet = connect.GetSheetsOnActive();

            CbxBy_SelectedIndexChanged(null, null);
        }


        /// <summary>
        /// Lays out the row by setting percent widths on tblMain's columns; a width of 0 hides a
        /// column's label and input. Each branch picks one layout per action, and most add up to
        /// 100, for example the default of 35+30+20+15.
        /// </summary>
        void AdjustActionControls(Utils.Enum_Loops loopType, int idx)
        {
            if (loopType == Utils.Enum_Loops.Cells
                && idx == (int)Utils.Enum_Actions_Cell.Comment
                )
            {
                // Comment layout: action 35% and value 50%, every other column 0, and a 360-pixel
                // text box.
                lblValue.Text = "Comment";

                tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Action].Width = 35;

                txtValue.Width = 360;
                lblValue.Visible = true; txtValue.Visible = true;

                // Walks columns 1 to 10. The later branches skip Comment, so this layout is kept.
                for (int i = CI_Sheet; i <= CI_Color; ++i)
                {
                    if (i == CI_Value)
                    {
                        tblMain.ColumnStyles[i].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[i].Width = 50;
                    }
                    else
                    {
                        tblMain.ColumnStyles[i].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[i].Width = 0;
                    }
                }
            }
            else if (loopType == Utils.Enum_Loops.Shapes
                && idx == (int)Utils.Enum_Actions_Shape.Scale)
            {
                // Each time Scale is chosen, the value is reset to 1.75.
                lblValue.Text = "Scale";
                txtValue.Width = 85;
                txtValue.Text = "1.75";
                lblValue.Visible = true; txtValue.Visible = true;
            }
            else
            {
                lblValue.Text = "Value";
                // Returns the box to 85 pixels, the width that the Comment layout enlarges to 360.
                txtValue.Width = 85;
           }

            // The range button and the sheet column are hidden by default; only the copy and cut
            // paste layout below opens them again.
            btnSelectRange.Visible = false;
            tblMain.ColumnStyles[CI_Sheet].SizeType = SizeType.Percent;
            tblMain.ColumnStyles[CI_Sheet].Width = 0;

            if (loopType == Utils.Enum_Loops.Sheets
                && (idx == (int)Utils.Enum_Actions_Sheet.Move || idx == (int)Utils.Enum_Actions_Sheet.Copy)
                )
            {
                // Move and Copy: action 35, before/after 15, by 15 and target 35, a total of 100,
                // with every other column closed.
                tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Action].Width = 35;

                tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Value].Width = 0;

                tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Style].Width = 0;

                tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_RowOffset].Width = 0;

                tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_ColOffset].Width = 0;

                tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_Color].Width = 0;

                tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_BeforeAfter].Width = 15;

                tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_By].Width = 15;

                tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                tblMain.ColumnStyles[CI_BySheet].Width = 35;

                // Fills any empty choice with the first entry so ActBeforeOrAfter, ActByWhat and
                // ActByWhichsheet have a value; By Which is skipped while its list is empty.
                if (cbxBeforeOrAfter.SelectedIndex == -1)
                    cbxBeforeOrAfter.SelectedIndex = 0;
                if (cbxByWhat.SelectedIndex == -1)
                    cbxByWhat.SelectedIndex = 0;
                if (cbxByWhich.SelectedIndex == -1)
                {
                    if (cbxByWhich.Items.Count > 0)
                        cbxByWhich.SelectedIndex = 0;
                }
            }
            else
            {
                // Copy and cut paste for cells, rows or columns need a start range, its sheet and
                // a paste type.
                if (LoopType == Utils.Enum_Loops.Cells
                    && (idx == (int)Utils.Enum_Actions_Cell.CopyPaste
                    || idx == (int)Utils.Enum_Actions_Cell.CutPaste)
                    || LoopType == Utils.Enum_Loops.Rows
                    && (idx == (int)Utils.Enum_Actions_Row.CopyPaste
                    || idx == (int)Utils.Enum_Actions_Row.CutPaste)
                    || (LoopType == Utils.Enum_Loops.Columns
                    && (idx == (int)Utils.Enum_Actions_Column.CopyPaste
                    || idx == (int)Utils.Enum_Actions_Column.CutPaste))
                    )
                {
                    // Seeds the start range from Excel's current selection only while none is
                    // held; later calls keep the range chosen through the picker or CheckRange.
                    if (rngSelection == null && connect != null)
                        rngSelection = connect.RangeSelection();

                    if (rngSelection != null)
                    {
                        Worksheet sheet = rngSelection.Parent;
                        cbxSheet.Text = sheet.Name;

                        // Local A1 address with $ removed, so $B$3 becomes B3. Writing it raises
                        // TextChanged, which can run CheckRange on it.
                        string address = rngSelection.get_AddressLocal(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing)
                            .Replace("$", "");

                        txtValue.Text = address;
                    }

                    // Rebuilds the paste type list in enum order, so position i holds the label
                    // for value i, which is what ActPasteType's cast relies on. The first entry is
                    // selected.
                    if (connect != null)
                    {
                        // Paste Type: Default value
                        int len = Enum.GetNames(typeof(Utils.Enum_PasteType)).Length;
                        cbxStyle.Items.Clear();
                        for (int i = 0; i < len; ++i)
                        {
                            string srt = Utils.Enum_Definition.GetPasteType((Utils.Enum_PasteType)i);
                            cbxStyle.Items.Add(srt);
                        }
                        cbxStyle.SelectedIndex = 0;
                        // The drop-down is 50 pixels wider than the box.
                        cbxStyle.DropDownWidth = cbxStyle.Width + 50;
                    }

                    // Relabels shared columns: Value holds the start range and Style holds the
                    // paste type.
                    lblValue.Text = "Start Range";
					lblStyle.Text = "Paste Type";
                    lblValue.Visible = true; txtValue.Visible = true;
                    lblRowOffset.Visible = false; txtRowOffset.Visible = false;
                    lblColOffset.Visible = false; txtColOffset.Visible = false;

                    btnSelectRange.Visible   = true;

                    tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_RowOffset].Width = 0;

                    tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_ColOffset].Width = 0;

                    tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                    tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Color].Width = 0;

                    tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BeforeAfter].Width = 0;

                    tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_By].Width = 0;

                    tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BySheet].Width = 0;


                    // Open columns: action 25, sheet 20, start range 25 and paste type 30, a total
                    // of 100.
                    tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Action].Width = 25;

                    tblMain.ColumnStyles[CI_Sheet].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Sheet].Width = 20;

                    tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Value].Width = 25;

                    tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Style].Width = 30;
                }
                else
                {
                    // Every remaining layout closes the move/copy columns and the style column,
                    // and restores the Style caption that copy and paste replaces.
                    lblStyle.Text = "Style";
                    tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BeforeAfter].Width = 0;

                    tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_By].Width = 0;

                    tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_BySheet].Width = 0;

                    tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                    tblMain.ColumnStyles[CI_Style].Width = 0;

                    if (loopType == Utils.Enum_Loops.ExternalLinks
                     && idx == (int)Utils.Enum_Actions_ExternalLinks.FindAndReplace)
                    {
                        // Find and Replace: the offset columns become 32% Find and Replace boxes,
                        // value keeps 1% and action 35, a total of 100. Both boxes are emptied on
                        // each selection.
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;

                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 1;

                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 32;

                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 32;

                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Color].Width = 0;

                        txtRowOffset.Width = 135;
                        txtColOffset.Width = 135;
                        lblRowOffset.Text = "Find";
                        lblColOffset.Text = "Replace";
                        txtRowOffset.Text = "";
                        txtColOffset.Text = "";
                    }
                    else if ((loopType == Utils.Enum_Loops.Cells && idx ==(int)Utils.Enum_Actions_Cell.Macro)
                        || (loopType == Utils.Enum_Loops.Rows    && idx == (int)Utils.Enum_Actions_Row.Macro)
                        || (loopType == Utils.Enum_Loops.Columns && idx == (int)Utils.Enum_Actions_Column.Macro)
                        || (loopType == Utils.Enum_Loops.Sheets  && idx == (int)Utils.Enum_Actions_Sheet.Macro)
                        || (loopType == Utils.Enum_Loops.Workbooks && idx == (int)Utils.Enum_Actions_Workbook.Macro)
                        || (loopType == Utils.Enum_Loops.PivotTables && idx == (int)Utils.Enum_Actions_PivotTable.Macro)
                        || (loopType == Utils.Enum_Loops.Shapes  && idx == (int)Utils.Enum_Actions_Shape.Macro)
                        || (loopType == Utils.Enum_Loops.Charts && idx == (int)Utils.Enum_Actions_Object.Macro)
                        || (loopType == Utils.Enum_Loops.Tables && idx == (int)Utils.Enum_Actions_Object.Macro)
                        || (loopType == Utils.Enum_Loops.Numbers    && idx == (int)Utils.Enum_Actions_Number.Macro)
                        || (loopType == Utils.Enum_Loops.ArrayItems && idx == (int)Utils.Enum_Actions_ArrayItem.Macro)
                        || (loopType == Utils.Enum_Loops.ExternalLinks && idx == (int)Utils.Enum_Actions_ExternalLinks.Macro)
                        || (loopType == Utils.Enum_Loops.NamedRanges && idx == (int)Utils.Enum_Actions_NamedRanges.Macro)
                        )
                    {
                        // Macro actions for any loop type: action 35 and procedure list 65, with
                        // the list reloaded from the connection on each selection.
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;

                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 0;

                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 0;

                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 0;

                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 65;

                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Color].Width = 0;

                        cbxSubAndFunc.Width = 200;
                        LoadSubsAndFuncs();
                    }
                    else if ((loopType == Utils.Enum_Loops.Cells && idx == (int)Utils.Enum_Actions_Cell.Highlight)
                        || (loopType == Utils.Enum_Loops.Rows && idx == (int)Utils.Enum_Actions_Row.Highlight)
                        || (loopType == Utils.Enum_Loops.Columns && idx == (int)Utils.Enum_Actions_Column.Highlight)
                        || (loopType == Utils.Enum_Loops.Cells && idx == (int)Utils.Enum_Actions_Cell.Style)
                        )
                    {
                        // Highlight and Style share the same 65% slot. Highlight uses it for the
                        // colour picker and Style for the workbook style list; both keep the
                        // action column at 35.
                        bool bStyle = loopType == Utils.Enum_Loops.Cells && idx == (int)Utils.Enum_Actions_Cell.Style;
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;

                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 0;

                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 0;

                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 0;

                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        // Style shows its list of styles where Highlight shows the colour.
                        tblMain.ColumnStyles[CI_Color].Width = bStyle ? 0 : 65;
                        tblMain.ColumnStyles[CI_Style].Width = bStyle ? 65 : 0;

                    }
                    else if (loopType == Utils.Enum_Loops.Shapes
                        && idx == (int)Utils.Enum_Actions_Shape.Scale)
                    {
                        // Scale: action 35 and value 35, with the other columns closed.
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;

                        tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Style].Width = 0;

                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 35;

                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 0;

                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 0;

                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Color].Width = 0;
                    }
                    else if (loopType != Utils.Enum_Loops.Cells || idx != (int)Utils.Enum_Actions_Cell.Comment)
                    {
                        // Default for every action not handled above except Comment, whose layout
                        // from the top of this method is kept: action 35, value 30, row offset 20,
                        // column offset 15. The offsets reset to 0 and 1 on each selection, the
                        // same fallbacks ActRowOffset and ActColOffset use.
                        tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Action].Width = 35;

                        tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Value].Width = 30;

                        tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_RowOffset].Width = 20;

                        tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_ColOffset].Width = 15;

                        tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_SubFunc].Width = 0;

                        tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                        tblMain.ColumnStyles[CI_Color].Width = 0;

                        txtRowOffset.Width = 64;
                        txtColOffset.Width = 64;
                        lblRowOffset.Text = "Row Offset";
                        lblColOffset.Text = "Col Offset";
                        txtRowOffset.Text = "0";
                        txtColOffset.Text = "1";
                    }
                }
            }


        }

        #endregion // Helper Methods

        #region Event Handlers

        void LoopAction_Load(object sender, EventArgs e)
        {
            // Fills the action list when the control loads, using the loop type set before then or
            // the enum's zero value.
            LoadActions();
        }

        void CbxActions_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            // Shared by the value and offset boxes and the style list. Only copy and cut paste
            // actions re-check the start range, and every change raises ActionChanged.
            if (!bEnableEventHandler) return;

            int idx = cbxActions.SelectedIndex;

            if ((LoopType == Utils.Enum_Loops.Cells
                 && (idx == (int)Utils.Enum_Actions_Cell.CopyPaste
                  || idx == (int)Utils.Enum_Actions_Cell.CutPaste)
                 )
             || (LoopType == Utils.Enum_Loops.Rows
                 && (idx == (int)Utils.Enum_Actions_Row.CopyPaste
                  || idx == (int)Utils.Enum_Actions_Row.CutPaste)
                 )
             || (LoopType == Utils.Enum_Loops.Columns
                 && (idx == (int)Utils.Enum_Actions_Column.CopyPaste
                  || idx == (int)Utils.Enum_Actions_Column.CutPaste)
                 )
                )
            {
                CheckRange();
            }

            RunActionChanged();
        }

        private void AllCtrl_MouseHover(object sender, EventArgs e)
        {
            // Re-raises hovers from child controls as this control's own MouseHover, so its
            // subscribers see a hover over any part of the row.
            this.OnMouseHover(e);
        }

        private void CbxSubAndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;

            RunActionChanged();
        }

        private void CbxSubAndFunc_TextChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;

            RunActionChanged();
        }

        private void CbxBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the target list. By name (first entry) lists lstSheet; otherwise it lists
            // positions 1..n and adds Last Sheet when the second entry is chosen. With three
            // sheets by position, the list is 1, 2, 3, Last Sheet.
            if (!bEnableEventHandler) return;

            // Keeps the current position so switching between name and position holds the same
            // slot, for example the second sheet stays selected; -1 becomes 0.
            int idx = cbxByWhich.SelectedIndex;

            if (idx == -1) idx = 0;

            cbxByWhich.Items.Clear();
            for (int i = 0; i < lstSheet.Count; ++i)
            {
                if (cbxByWhat.SelectedIndex == 0)
                {
                    cbxByWhich.Items.Add(lstSheet[i]);
                }
                else
                {
                    cbxByWhich.Items.Add((i + 1).ToString());
                }
            }

            if (cbxByWhat.SelectedIndex == 1)
            {
                cbxByWhich.Items.Add("Last Sheet");
            }

            // An out-of-range position falls back to the first entry; an empty list stays
            // unselected.
            if (idx < cbxByWhich.Items.Count)
                cbxByWhich.SelectedIndex = idx;
            else if (cbxByWhich.Items.Count > 0)
                cbxByWhich.SelectedIndex = 0;

            RunActionChanged();
        }

        private void CbxBeforeOrAfter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;

            RunActionChanged();
        }
        private void CbxByWhat_TextChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;

            RunActionChanged();
        }

        private void CbxByWhat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;

            RunActionChanged();
        }    


        private void CpColor_ColorChanged(object sender, EventArgs e)
        {
            // The colour is read through ActColor, so this handler only has to raise the change.
            if (!bEnableEventHandler) return;

            RunActionChanged();
        }

        Control GetParentForm(Control ctl)
        {
            // Follows Parent links up to the control with no parent, which is the top-level window
            // hosting this control.
            while (true)
            {
                if (ctl.Parent == null)
                    return ctl;

                ctl = ctl.Parent;
            }
        }

        private void BtnSelectRange_Click(object sender, EventArgs e)
        {
            // The cast assumes the top control is a Form. The form is hidden while the user picks
            // a range in Excel and shown again afterwards, whether or not a range came back.
            Form frm = (Form)GetParentForm(this);
            frm.Visible = false;

            // Passes the current start range along to the picker; a null result leaves the
            // controls unchanged.
            Range range = connect.SelectRange(null, "", rngSelection);
            if (range != null)
            {
                string address = (rngSelection == null) ? "" : rngSelection.get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                rngSelection = range;
                // Keeps only the top-left cell, then snaps it: row loops move it to column A and
                // column loops to row 1. Picking C5:E9 gives C5, which becomes A5 for rows or C1
                // for columns.
                rngSelection = rngSelection.Cells[1, 1];
                if (_loopType == ValneTec.Utils.Enum_Loops.Rows)
                {
                    rngSelection = rngSelection.get_Offset(0, 1 - rngSelection.Column);
                }
                else if (_loopType == ValneTec.Utils.Enum_Loops.Columns)
                {
                    rngSelection = rngSelection.get_Offset(1-rngSelection.Row, 0);
                }
                
                string address2 = rngSelection.get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                Worksheet sheet = rngSelection.Parent;

                // Writing the sheet and the address can raise their change handlers, which check
                // the range again.
                cbxSheet.Text = sheet.Name;
                txtValue.Text = address2.Replace("$", "");
            }
            frm.Visible = true;
        }

        private void CbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bEnableEventHandler) return;
            // Resolves the start range again against the newly chosen sheet.
            CheckRange();
            RunActionChanged();
        }

        void CheckRange()
        {
            // Checks that the Value text is a cell reference and, if it is, resolves it on the
            // chosen sheet of the cached workbook, or on that workbook's active sheet when no
            // sheet is chosen. SetConnect must have run first.
            string sheetName = cbxSheet.Text;
            string range = txtValue.Text.Trim();
            if (Utils.StringUtils.IsCell(range))
            {
                Worksheet sheet;
                if (sheetName == "")
                {
                    sheet = workbook.ActiveSheet;
                }
                else
                {
                    sheet = workbook.Worksheets[sheetName];
                }

                Range rng = sheet.get_Range(range);
                rngSelection = rng;

                // Same snapping as the range picker: D7 becomes A7 for row loops and D1 for column
                // loops.
                if (_loopType == ValneTec.Utils.Enum_Loops.Rows)
                {
                    rngSelection = rngSelection.get_Offset(0, 1 - rngSelection.Column);
                }
                else if (_loopType == ValneTec.Utils.Enum_Loops.Columns)
                {
                    rngSelection = rngSelection.get_Offset(1 - rngSelection.Row, 0);
                }

                string address = rngSelection.get_Address(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                // Writing back the normalized address raises TextChanged. That second pass
                // produces the same address, so the text does not change again.
                txtValue.Text = address.Replace("$", "");
                txtValue.ForeColor = Color.Black;
            }
            else
            {
                // Red marks text that is not a cell reference; rngSelection keeps the last valid
                // range.
                txtValue.ForeColor = Color.Red;
            }
        }


        #endregion // Event Handlers

    }
}
