/*
 * Builds code for an array, a collection or a dictionary, one kind per tab of tabCtrl.
 * GenerateCode picks the writer for the selected tab by casting the tab index to ArrayType, then
 * copies the shared strCode into txtCode. GeneratedCode and GetSpecialCode hand strCode and
 * strSpecialCode to the caller. Switching tabs first loads that tab's default variable name from
 * lstVarName and then regenerates, so the tab order, the ArrayType order and the lstVarName order
 * must agree.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        #region Fields

        /// <summary>
        /// Generated code of the current tab.
        /// </summary>
        string strCode = "";

        /// <summary>
        /// Snippet of the last special button (Insert/Copy of cmsSpecialButton).
        /// </summary>
        string strSpecialCode = "";

        int nRowOffset = 0;
        int nColOffset = 0;
        bool bIsRow = false;

        Workbook wb = null;
        CodePane pane = null;
        Connect connect = null;

        public bool bInsert = false;
        bool bForceClose = false;

        // Variable name of each tab, indexed by ArrayType.
        string[] lstVarName = new string[] { "myArray", "myCollection", "myDictionary" };

        #endregion

        /// <summary>
        /// The designer fields below stay null until InitializeComponent runs, so it must stay
        /// first in the constructor.
        /// </summary>
        public FrmArrayBuilder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns strCode, which is what GenerateCode last copied into txtCode; edits made in the
        /// box afterwards do not show up here, since txtCode.Text is not read back.
        /// </summary>
        public string GeneratedCode
        {
            get { return strCode; }
        }

        /// <summary>
        /// Held apart from strCode, so a caller chooses which of the two texts to take.
        /// </summary>
        public string GetSpecialCode
        {
            get { return strSpecialCode; }
        }

        /// <summary>
        /// Each writer called here is left to put its text into strCode, and whatever strCode holds
        /// afterwards is shown. An index that matches no case, such as -1 with no tab selected,
        /// runs no writer and shows the previous strCode again.
        /// </summary>
        private void GenerateCode()
        {
            switch ((ArrayType)tabCtrl.SelectedIndex)
            {
                case ArrayType.Array:
                    GenerateArrayCode();
                    break;
                case ArrayType.Collection:
                    GenerateCollectionCode();
                    break;
                case ArrayType.Dictionary:
                    GenerateDictionaryCode();
                    break;
            }
            txtCode.Text = strCode;
        }

        /// <summary>
        /// Falls back to nDefault whenever int.TryParse fails, which covers null, empty, non-digit
        /// and out-of-Int32 text. For example " 5 " gives 5 because surrounding spaces are allowed,
        /// while "abc" or "3000000000" with nDefault 1 gives 1.
        /// </summary>
        private int StringToInt(string value, int nDefault)
        {
            int n;
            if (int.TryParse(value, out n)) return n;
            return nDefault;
        }

        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tag = tabCtrl.SelectedIndex;
            // SelectedIndex is -1 when no tab is selected, and -1 would index lstVarName out of
            // range.
            if (tag < 0) return;
            // Setting the name raises TxtName_TextChanged when the text differs, which regenerates
            // the code.
            txtName.Text = lstVarName[tag];
            // Needed when the new tab's name equals the current text, because no TextChanged event
            // fires then; when the event does fire, the code is generated twice.
            GenerateCode();
        }

        #region Windows Forms Designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabArray;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnArray_SetValue;
        private System.Windows.Forms.Button btnArray_IncreaseSize;
        private System.Windows.Forms.Button btnArray_ToString;
        private System.Windows.Forms.Button btnArray_Erase;
        private System.Windows.Forms.Button btnArray_ReadAllItems;
        private System.Windows.Forms.ComboBox cbxValueType;
        private System.Windows.Forms.Label lblValueType;
        private System.Windows.Forms.GroupBox gbxDimensionSize;
        private System.Windows.Forms.Label lblUB2;
        private System.Windows.Forms.ComboBox cbxDimension;
        private System.Windows.Forms.TextBox txtUB2;
        private System.Windows.Forms.TextBox txtLB1;
        private System.Windows.Forms.Label lblLB1;
        private System.Windows.Forms.Label lblLB2;
        private System.Windows.Forms.TextBox txtUB1;
        private System.Windows.Forms.Label lblUB1;
        private System.Windows.Forms.TextBox txtLB2;
        private System.Windows.Forms.GroupBox gbxDecType;
        private System.Windows.Forms.RadioButton rbStatic;
        private System.Windows.Forms.RadioButton rbDynamic;
        private System.Windows.Forms.TabPage tabCollection;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnCollection_RemoveItem;
        private System.Windows.Forms.Button btnCollection_RemoveAllItems;
        private System.Windows.Forms.Button btnCollection_AccessAllItems;
        private System.Windows.Forms.Button btnColleciton_GetNumberOfItems;
        private System.Windows.Forms.Button btnCollection_AccessItem;
        private System.Windows.Forms.Button btnColleciton_AddAfter;
        private System.Windows.Forms.Button btnCollection_AddBefore;
        private System.Windows.Forms.Button btnCollection_AddItem;
        private System.Windows.Forms.GroupBox gbxColType;
        private System.Windows.Forms.RadioButton rbColNotRuntime;
        private System.Windows.Forms.TabPage tabDictionary;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnDictionary_GetNumberOfItems;
        private System.Windows.Forms.Button btnDictionary_MakeKeyCaseInsensitive;
        private System.Windows.Forms.Button btnDictionary_MakeKeyCaseSensitive;
        private System.Windows.Forms.Button btnDictionary_GoThruAllItems;
        private System.Windows.Forms.Button btnDictionary_RemoveAllItems;
        private System.Windows.Forms.Button btnDictionary_RemoveItem;
        private System.Windows.Forms.Button btnDictionary_CheckIfKeyExists;
        private System.Windows.Forms.Button btnDictionary_GetValueUsingKey;
        private System.Windows.Forms.Button btnDictionary_ChangeValueAtKey;
        private System.Windows.Forms.Button btnDictionary_AddItem;
        private System.Windows.Forms.GroupBox gbxDicType;
        private System.Windows.Forms.RadioButton rbEarlyBind;
        private System.Windows.Forms.RadioButton rbDoNotPopulate;
        private System.Windows.Forms.RadioButton rbReadHardcode;
        private System.Windows.Forms.RadioButton rbRead;
        private ValneTec.UserCtrl.CodeTextBox txtCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnRangeReset;
        private System.Windows.Forms.TextBox txtSpecialCode;
        private System.Windows.Forms.ContextMenuStrip cmsSpecialButton;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.GroupBox gbxRange;
        private System.Windows.Forms.ToolTip toolTip;
        #endregion
    }
}
