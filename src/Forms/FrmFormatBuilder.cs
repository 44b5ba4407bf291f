using System;
using System.Windows.Forms;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    /// <summary>
    /// Builds a VBA Format(expression,"pattern") call, with no space so that InsertLine splices it
    /// in at the caret. Shown modeless by Connect.FormatsClick, Insert hands GeneratedCode to
    /// Connect.DlgFormatClickDone. Shown as a dialog after Init by
    /// Connect.GetFormatString, OK sets dialogResult and GetFormatString returns the pattern only.
    /// </summary>
    public partial class FrmFormatBuilder : Form
    {
        private Connect connect = null;
        private CodePane pane;

        private bool bForceClose = false;
        public bool bInsert = false;
        /// <summary>
        /// OK or Cancel, as the dialog shown after Init was closed.
        /// </summary>
        public DialogResult dialogResult = DialogResult.Cancel;

        private string strCode = "";

        private static string[] Categories = new string[] {
            "Date",
            "Time",
            "Number",
            "Percent"
        };

        /// <summary>
        /// The patterns offered for each entry of Categories, named or built from VBA's format
        /// characters.
        /// </summary>
        private static string[][] Formats = new string[][] {
            new string[] { "yyyy-mm-dd", "yyyy/mm/dd", "dd/mm/yyyy", "mm/dd/yyyy", "d mmm yyyy", "mmmm d, yyyy", "dddd", "yyyymmdd", "Short Date", "Medium Date", "Long Date" },
            new string[] { "hh:mm:ss", "hh:mm", "h:mm AM/PM", "yyyy-mm-dd hh:mm:ss", "Short Time", "Long Time" },
            new string[] { "0", "0.00", "#,##0", "#,##0.00", "000000", "0.00E+00", "General Number", "Fixed", "Standard", "Currency" },
            new string[] { "0%", "0.00%", "Percent" }
        };

        private const int CI_Date = 0;
        private const int CI_Number = 2;

        public FrmFormatBuilder()
        {
            InitializeComponent();
            lstCategory.Items.AddRange(Categories);
        }

        public string GeneratedCode
        {
            get
            {
                return strCode;
            }
        }

        public string GetFormatString()
        {
            return txtFormat.Text;
        }

        /// <summary>
        /// Modeless use: the user types the expression; Insert puts the Format call at the cursor
        /// of pane.
        /// </summary>
        public void ShowModeless(Connect cnt, CodePane pane)
        {
            connect = cnt;
            this.pane = pane;
            SetDialogMode(false);

            txtExpression.ReadOnly = false;
            if (txtExpression.Text.Trim() == "")
                txtExpression.Text = "Now";
            if (lstCategory.SelectedIndex == -1)
                lstCategory.SelectedIndex = CI_Date;
            GenerateCode();

            connect.RestoreFormLocation(this);
            IWin32Window wnd = connect.GetMainWindowHandle();
            this.Show(wnd);
        }

        /// <summary>
        /// Dialog use for a number variable of the string builder: format is the pattern it has
        /// now ("" for none).
        /// </summary>
        public void Init(Connect cnt, string variable, string format, bool bIsInteger)
        {
            connect = cnt;
            // ShowDialog refuses a form that is still shown modeless.
            if (this.Visible)
                Hide();
            dialogResult = DialogResult.Cancel;
            SetDialogMode(true);

            txtExpression.Text = variable;
            txtExpression.ReadOnly = true;
            lstCategory.SelectedIndex = -1;
            lstCategory.SelectedIndex = CI_Number;
            if (format != "")
                txtFormat.Text = format;
            else
                txtFormat.Text = bIsInteger ? "#,##0" : "#,##0.00";
            lstFormats.SelectedIndex = lstFormats.Items.IndexOf(txtFormat.Text);
            GenerateCode();
        }

        public void ForceClose()
        {
            // Set before Close so the FormClosing handler lets this close go through.
            bForceClose = true;
            Close();
        }

        /// <summary>
        /// The dialog use has OK and Cancel; the modeless use has Insert, Copy and Close.
        /// </summary>
        private void SetDialogMode(bool bDialog)
        {
            btnOK.Visible = bDialog;
            btnCancel.Visible = bDialog;
            btnInsert.Visible = !bDialog;
            btnCopy.Visible = !bDialog;
            btnClose.Visible = !bDialog;
            this.AcceptButton = bDialog ? btnOK : btnInsert;
            this.CancelButton = bDialog ? btnCancel : btnClose;
        }

        private void GenerateCode()
        {
            string format = txtFormat.Text;
            strCode = "Format(" + txtExpression.Text.Trim() + "," + format.PutQuote() + ")";
            txtCode.Text = strCode;
        }

        #region Event Handlers

        private void LstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstFormats.Items.Clear();
            if (lstCategory.SelectedIndex == -1) return;

            lstFormats.Items.AddRange(Formats[lstCategory.SelectedIndex]);
            lstFormats.SelectedIndex = 0;
        }

        private void LstFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFormats.SelectedIndex == -1) return;

            // Picking a pattern copies it into the box, where it can still be edited.
            txtFormat.Text = lstFormats.SelectedItem.ToString();
        }

        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            // The flag is set before the callback so the handler sees that insertion was
            // requested.
            bInsert = true;
            if (connect != null)
                connect.DlgFormatClickDone(pane);
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(strCode);
            bInsert = false;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            dialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            dialogResult = DialogResult.Cancel;
            Close();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Help_FormatBuilder);
        }

        /// <summary>
        /// Closing the modeless form only hides it and keeps the instance for reuse; only
        /// ForceClose really closes it. A dialog closes as usual.
        /// </summary>
        private void FrmFormatBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose && !this.Modal)
            {
                Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Mono's ShowDialog disables every open form, this one too once it has been shown
        /// modeless before, so the dialog enables itself again when it appears.
        /// </summary>
        private void FrmFormatBuilder_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && Modal && !Enabled)
                Enabled = true;
        }

        private void FrmFormatBuilder_Move(object sender, EventArgs e)
        {
            // Move can fire before connect is set, hence the null-conditional call.
            connect?.SaveFormLocation(this);
        }

        #endregion // Event Handlers
    }
}
