using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Utils;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// The "Code Fragments" tool window (Excel only): Connect.ShowCodeFragment hosts it through
    /// CreateToolWindow with this ProgId and Guid and hands it the add-in through SetConnect. It
    /// gives a fragment of code to a new macro button (or the selected shape, when the button text
    /// is empty) through Connect.CreateMacroButton, or to one of Enum_Definition.ObjectEvents
    /// through Connect.CreateMacroToObject.
    /// </summary>
    [ComVisible(true)]
    [Guid("3284FB2F-FB1E-43F1-8F40-ABCB5C60373D")]
    [ProgId("ValneTec.UserCtrl.UserControlCodeFragment")]
    public partial class UserControlCodeFragment : UserControl
    {
        private Connect connect;

        /// <summary>
        /// The event of each Enum_Object_Event, in its order, as the event lists of
        /// Connect.GetWorksheetEvents and GetWorkbookEvents begin its signature.
        /// </summary>
        private static readonly string[] EventNames = { "Change", "SelectionChange", "Activate", "Deactivate", "Open", "BeforeClose", "BeforeSave" };

        public UserControlCodeFragment()
        {
            InitializeComponent();
            cbxTrigger.Items.Add("Macro Button");
            cbxTrigger.Items.AddRange(Enum_Definition.ObjectEvents);
            cbxTrigger.SelectedIndex = 0;
        }

        /// <summary>
        /// The fragment starts as the lines selected in the active code pane, if any are.
        /// </summary>
        public void SetConnect(Connect connect)
        {
            this.connect = connect;
            CodePane pane = connect.GetVBE().ActiveCodePane;
            if (pane == null) return;
            pane.GetSelection(out int startLine, out int startCol, out int endLine, out int endCol);
            if (startLine != endLine || startCol != endCol)
                txtCode.Text = pane.CodeModule.get_Lines(startLine, endLine - startLine + 1);
        }

        /// <summary>
        /// A button takes a macro name and its text; the two cell events take a range, which
        /// starts as Excel's selection.
        /// </summary>
        private void CbxTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bButton = cbxTrigger.SelectedIndex == 0;
            bool bRange = !bButton && IsCellEvent((Enum_Object_Event)(cbxTrigger.SelectedIndex - 1));
            txtMacroName.Enabled = txtButtonText.Enabled = bButton;
            txtRange.Enabled = bRange;
            if (bRange && connect != null)
                txtRange.Text = connect.GetRangeSelection();
        }

        private static bool IsCellEvent(Enum_Object_Event evType) => evType <= Enum_Object_Event.CellsSelectionChange;

        private void BtnCreate_Click(object sender, EventArgs e)
        {
            if (cbxTrigger.SelectedIndex == 0)
            {
                connect.CreateMacroButton(txtCode.Text, txtMacroName.Text.Trim(), txtButtonText.Text,
                    chkSaveSheet.Checked, chkSaveWorkbook.Checked, chkSendEmail.Checked);
                return;
            }
            Enum_Object_Event evType = (Enum_Object_Event)(cbxTrigger.SelectedIndex - 1);
            bool bIsWorkbook = evType >= Enum_Object_Event.ClassModuleObject;
            string strEvent = (bIsWorkbook ? connect.GetWorkbookEvents() : connect.GetWorksheetEvents())
                .Find(ev => ev.StartsWith(EventNames[(int)evType] + "("));
            // A sheet's event goes to the module named by its code name, a workbook's to the
            // workbook found by its name.
            Workbook wb = connect.GetActiveWorkbook();
            string strObjectName = bIsWorkbook ? wb.Name : ((Worksheet)wb.ActiveSheet).CodeName;
            bool bIsNeededRange = IsCellEvent(evType);
            connect.CreateMacroToObject(txtCode.Text, strObjectName, strEvent, bIsNeededRange ? txtRange.Text.Trim() : "",
                evType, bIsNeededRange, chkSaveSheet.Checked, chkSaveWorkbook.Checked, chkSendEmail.Checked);
        }
    }
}
