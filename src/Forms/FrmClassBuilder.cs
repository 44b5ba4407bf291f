/*
 * Collects a class name and a grid of field names with types, then builds class source text and
 * passes the name and text to the Connect object given to Init. Init must run before Create is
 * clicked, because BtnCreate_Click uses connect without a null check. bMouseDown is shared by the
 * mouse handlers and CellPainting so the remove icon shifts while pressed. Closing only hides the
 * form unless ForceClose set bForceClose first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public partial class FrmClassBuilder : Form
    {
        private Connect connect = null;
        /// <summary>
        /// Set by a mouse-down on the remove column and cleared by any mouse-up, so a release in
        /// another column still resets it.
        /// </summary>
        private bool bMouseDown = false;
        /// <summary>
        /// Only ForceClose sets this; until then FormClosing cancels every close and hides the form
        /// so the instance can be shown again.
        /// </summary>
        private bool bForceClose = false;

        public FrmClassBuilder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the host connection that BtnCreate_Click and the Move handler use, then refreshes
        /// the localized texts.
        /// </summary>
        public void Init(Connect connect)
        {
            this.connect = connect;
            ReApplyResources();
        }

        /// <summary>
        /// Reapplies each control's resources so texts and layout follow the current UI culture
        /// without recreating the form.
        /// </summary>
        public void ReApplyResources()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClassBuilder));
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.txtClassName, "txtClassName");
            resources.ApplyResources(this.groupBox1, "groupBox1");
            resources.ApplyResources(this.dgvFields, "dgvFields");
            resources.ApplyResources(this.colName, "colName");
            resources.ApplyResources(this.colDataType, "colDataType");
            resources.ApplyResources(this.colRemove, "colRemove");
            resources.ApplyResources(this.btnClose, "btnClose");
            resources.ApplyResources(this.btnCreate, "btnCreate");
            resources.ApplyResources(this, "$this");
        }

        private void DgvFields_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // Column 1 is the type combo, so a new row starts as String; the name column gets no
            // default.
            e.Row.Cells[1].Value = "String";
        }

        private void DgvFields_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have row index -1 and are left to default painting.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 2)
            {
                var cellBounds = e.CellBounds;
                e.Paint(cellBounds, DataGridViewPaintParts.All);

                var image = Properties.Resources.no_entry;
                // Unpressed icons move up and left by one pixel, so pressing shows a one-pixel
                // push down and right.
                int inflate = bMouseDown ? 0 : -1;
                // The icon is drawn at half its size and centered; e.g. a 32x32 image in a 40x20
                // cell gives 16x16 at Left+12-1, Top+2-1 when unpressed.
                int width = image.Width / 2;
                int height = image.Height / 2;
                int x = cellBounds.Left + (cellBounds.Width - width) / 2 + inflate;
                int y = cellBounds.Top + (cellBounds.Height - height) / 2 + inflate;

                e.Graphics.DrawImage(image, new Rectangle(x, y, width, height));
                // Marks the cell as painted so the default button drawing does not cover the icon.
                e.Handled = true;
            }
        }

        private void DgvFields_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                e.CellStyle.SelectionBackColor = Color.White;
                e.CellStyle.SelectionForeColor = Color.White;
                DataGridViewButtonCell cell = (DataGridViewButtonCell)e.Value;
            }
            else
            {
                // Selection colors copy the normal colors so selected cells show no highlight.
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        private void DgvFields_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // The last row is the grid's new-row placeholder, which cannot be removed.
                if (e.RowIndex == dgvFields.Rows.Count - 1)
                    return;

                dgvFields.Rows.RemoveAt(e.RowIndex);
            }
        }

        private void BtnCreate_Click(object sender, EventArgs e)
        {
            // Spaces are removed anywhere, so " My Class " becomes "MyClass" and matches an
            // existing "myclass" through the ToLower comparison.
            var className = txtClassName.Text.Trim().Replace(" ", "");

            var components = connect.GetComponentsOnActiveProject();
            bool componentWithSameName = false;
            foreach (string component in components)
            {
                if (component.ToLower() == className.ToLower())
                {
                    componentWithSameName = true;
                    break;
                }
            }

            if (componentWithSameName)
            {
                MessageBox.Show(Properties.Resources.A_component_with_the_same_name, Properties.Resources.Warning);
                // Selects the rejected name so the user can type a new one straight away.
                txtClassName.SelectAll();
                txtClassName.Focus();
            }
            else
            {
                string classCode = CreateClassCode();
                this.connect.CreateClass(className, classCode);
            }
        }

        /// <summary>
        /// Walks the committed rows and emits, for each named field, a private variable line plus a
        /// Property Get and a Let or Set property.
        /// </summary>
        private string CreateClassCode()
        {
            string sCode = "";
            string sPrivateVars = "";
            string sProperties = "";

            int iRowCt = dgvFields.Rows.Count;
            foreach (DataGridViewRow dr in dgvFields.Rows)
            {
                // Stops at the new-row placeholder, which holds no committed field.
                if (dr.Index == iRowCt - 1)
                {
                    break;
                }

                // The name cell has no default value, so a row without a name is skipped.
                string sFieldName = (dr.Cells[0].Value?.ToString() ?? "").Replace(" ", "");
                if (sFieldName == "") continue;
                string sType = dr.Cells[1].Value.ToString();
                string sTypePrefix = StringUtils.GetPrefixOfType(sType);

                string sLetOrSet = StringUtils.GetAssignType(sType);
                // A type for which GetAssignType returns "NA" gets a Property Set and Set-prefixed
                // assignments.
                if (sLetOrSet == "NA") sLetOrSet = "Set";

                string sSetText = (sLetOrSet == "Set") ? "Set " : "";

                sPrivateVars += string.Format("Private {0}{1} As {2}", sTypePrefix, sFieldName, sType) + Environment.NewLine;

                sProperties += Environment.NewLine + string.Format("Public Property Get {0}() As {1}", sFieldName, sType);
                // With prefix P, field Count and type Integer under Let, this emits "Count =
                // PCount", and the setter below emits "PCount = rData".
                sProperties += Environment.NewLine + string.Format("{0}{1} = {2}{1}", sSetText, sFieldName, sTypePrefix);
                sProperties += Environment.NewLine + "End Property";

                sProperties += Environment.NewLine + string.Format("Public Property {0} {1}(rData As {2})", sLetOrSet, sFieldName, sType);
                sProperties += Environment.NewLine + string.Format("{0}{1}{2} = rData", sSetText, sTypePrefix, sFieldName);
                sProperties += Environment.NewLine + "End Property";
            }

            // All declarations come before all properties; a grid with no named fields yields an
            // empty string.
            sCode = sCode + sPrivateVars + sProperties;

            return sCode;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void ForceClose()
        {
            bForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Hiding instead of closing keeps the grid contents for the next time the form is shown.
        /// </summary>
        private void FrmClassBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        private void TxtClassName_TextChanged(object sender, EventArgs e)
        {
            var className = txtClassName.Text.Trim().Replace(" ", "");

            if (className != "")
            {
                // Create stays disabled for an empty name or one whose first character IsNumeric
                // accepts, e.g. "2abc"; "abc" enables it.
                if (!StringUtils.IsNumeric(className.Substring(0, 1)))
                {
                    btnCreate.Enabled = true;
                    return;
                }
            }

            btnCreate.Enabled = false;
        }

        private void DgvFields_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                bMouseDown = true;
            }
        }

        private void DgvFields_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            bMouseDown = false;
        }

        private void FrmClassBuilder_Move(object sender, EventArgs e)
        {
            // connect is null until Init, so moves before that are not saved.
            this.connect?.SaveFormLocation(this);
        }
    }
}
