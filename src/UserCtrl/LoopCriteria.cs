using System;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// One criterion row of the loop builder, the counterpart of LoopAction: what to test, how to
    /// compare it and the value to compare with. FrmLoops casts CrtIndex and CmpIndex to the
    /// Enum_Criteria_Item_* and Enum_Comparison_* enums of the loop type, so the combos hold the
    /// Enum_Definition tables in their order.
    /// </summary>
    public partial class LoopCriteria : UserControl
    {
        public event EventHandler CriteriaChanged;

        private Enum_Loops _loopType;

        /// <summary>
        /// Set while CrtValue, CrtNth and the list reload fill the controls, so that those don't
        /// raise CriteriaChanged: FrmLoops's code generation writes default values back through
        /// CrtValue and CrtNth.
        /// </summary>
        private bool bSetting = false;

        public LoopCriteria()
        {
            InitializeComponent();
        }

        #region Parameters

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
                lblCriteria.Text = "Criteria " + _No.Trim();
            }
        }

        /// <summary>
        /// Setting this reloads the criteria list for the loop type and selects the first one.
        /// </summary>
        public Enum_Loops LoopType
        {
            get { return _loopType; }
            set
            {
                _loopType = value;
                LoadCriteria();
            }
        }

        public int CrtIndex
        {
            get
            {
                return cbxCriteria.SelectedIndex;
            }
            set
            {
                // An index at or past the item count is ignored, and the current selection stays.
                // A new index raises CriteriaChanged, as a pick by hand does, so a preset's
                // criterion shows in the code at once.
                if (cbxCriteria.Items.Count > value)
                    cbxCriteria.SelectedIndex = value;
            }
        }

        public string CrtString
        {
            get
            {
                return cbxCriteria.Text;
            }
        }

        /// <summary>
        /// -1 when the selected criterion has no comparison.
        /// </summary>
        public int CmpIndex
        {
            get
            {
                return cbxComparison.SelectedIndex;
            }
        }

        public string CrtValue
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                bool old = bSetting;
                bSetting = true;
                txtValue.Text = value;
                bSetting = old;
            }
        }

        /// <summary>
        /// The n of "Every nth Cell", or the column (row) whose cell a row (column) value test
        /// reads.
        /// </summary>
        public string CrtNth
        {
            get
            {
                return txtNth.Text;
            }
            set
            {
                bool old = bSetting;
                bSetting = true;
                txtNth.Text = value;
                bSetting = old;
            }
        }

        #endregion // Parameters

        #region Helper Methods

        void LoadCriteria()
        {
            string[] items;
            switch (_loopType)
            {
                case Enum_Loops.Cells:
                    items = Enum_Definition.CriteriaNamesForCell;
                    break;
                case Enum_Loops.Rows:
                    items = Enum_Definition.CriteriaNamesForRow;
                    break;
                case Enum_Loops.Columns:
                    items = Enum_Definition.CriteriaNamesForColumn;
                    break;
                case Enum_Loops.Sheets:
                    items = Enum_Definition.CriteriaNamesForSheet;
                    break;
                case Enum_Loops.Workbooks:
                    items = Enum_Definition.CriteriaNamesForWorkbook;
                    break;
                case Enum_Loops.Shapes:
                    items = Enum_Definition.CriteriaNamesForShape;
                    break;
                case Enum_Loops.Numbers:
                case Enum_Loops.ArrayItems:
                    items = new string[] { Enum_Definition.GetCriteriaName(Enum_Criteria_Item.Value) };
                    break;
                case Enum_Loops.ExternalLinks:
                    items = new string[] { Enum_Definition.GetCriteriaName(Enum_Criteria_Item.Link) };
                    break;
                default:
                    // Charts, pivot tables, tables and named ranges are tested by name.
                    items = new string[] { Enum_Definition.GetCriteriaName(Enum_Criteria_Item.Name) };
                    break;
            }

            bool old = bSetting;
            bSetting = true;
            cbxCriteria.Items.Clear();
            cbxCriteria.Items.AddRange(items);
            cbxCriteria.SelectedIndex = 0;
            bSetting = old;
        }

        /// <summary>
        /// Fills the comparison list for the selected criterion and shows the boxes that
        /// FrmLoops reads for it.
        /// </summary>
        void LoadComparisons()
        {
            int idx = cbxCriteria.SelectedIndex;
            bool bRowOrCol = (_loopType == Enum_Loops.Rows || _loopType == Enum_Loops.Columns);
            string[] comparisons = null;
            bool bNth = false;
            bool bValue = false;

            switch (_loopType)
            {
                case Enum_Loops.Cells:
                    if (idx == (int)Enum_Criteria_Item_Cell.Value)
                        comparisons = Enum_Definition.ComparisonNamesForValue;
                    else if (idx == (int)Enum_Criteria_Item_Cell.Style)
                        comparisons = Enum_Definition.ComparisonNamesForName;
                    bNth = (idx == (int)Enum_Criteria_Item_Cell.nth);
                    lblNth.Text = "Every nth";
                    break;
                case Enum_Loops.Rows:
                case Enum_Loops.Columns:
                    if (idx == (int)Enum_Criteria_Item_RowsAndColumns.Value)
                    {
                        comparisons = Enum_Definition.ComparisonNamesForValue;
                        bNth = true;
                    }
                    // Every nth row or column takes its n from the value box.
                    bValue = (idx == (int)Enum_Criteria_Item_RowsAndColumns.nth);
                    lblNth.Text = (_loopType == Enum_Loops.Rows) ? "Column" : "Row";
                    break;
                case Enum_Loops.Sheets:
                    if (idx == (int)Enum_Criteria_Item_Sheet.SheetByName)
                        comparisons = Enum_Definition.ComparisonNamesForName;
                    else if (idx == (int)Enum_Criteria_Item_Sheet.SheetByPosition)
                        comparisons = Enum_Definition.ComparisonNamesForValue;
                    break;
                case Enum_Loops.Workbooks:
                    if (idx == (int)Enum_Criteria_Item_WorkBook.Name)
                        comparisons = Enum_Definition.ComparisonNamesForName;
                    break;
                case Enum_Loops.Shapes:
                    if (idx == (int)Enum_Criteria_Item_Shape.Name)
                        comparisons = Enum_Definition.ComparisonNamesForName;
                    else if (idx == (int)Enum_Criteria_Item_Shape.Type)
                        comparisons = Enum_Definition.ComparisonNamesForType;
                    break;
                case Enum_Loops.Numbers:
                case Enum_Loops.ArrayItems:
                    comparisons = Enum_Definition.ComparisonNamesForValue;
                    break;
                default:
                    comparisons = Enum_Definition.ComparisonNamesForName;
                    break;
            }

            // The shape type is the comparison itself, so it needs no value.
            if (comparisons != null && !(_loopType == Enum_Loops.Shapes && idx == (int)Enum_Criteria_Item_Shape.Type))
                bValue = true;

            bool old = bSetting;
            bSetting = true;
            cbxComparison.Items.Clear();
            if (comparisons != null)
            {
                cbxComparison.Items.AddRange(comparisons);
                cbxComparison.SelectedIndex = 0;
            }
            bSetting = old;

            lblComparison.Visible = cbxComparison.Visible = (comparisons != null);
            lblNth.Visible = txtNth.Visible = bNth;
            lblValue.Visible = txtValue.Visible = bValue;
            lblValue.Text = (bRowOrCol && !bNth) ? "Every nth" : "Value";
        }

        private void RunCriteriaChanged()
        {
            if (bSetting) return;

            if (CriteriaChanged != null)
                CriteriaChanged(this, null);
        }

        #endregion // Helper Methods

        #region Event Handlers

        void CbxCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadComparisons();
            RunCriteriaChanged();
        }

        void CbxComparison_SelectedIndexChanged(object sender, EventArgs e)
        {
            RunCriteriaChanged();
        }

        void TxtControl_TextChanged(object sender, EventArgs e)
        {
            RunCriteriaChanged();
        }

        private void AllCtrl_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        #endregion // Event Handlers
    }
}
