using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// Owner-drawn list of the installed font families, each drawn in its own font.
    /// </summary>
    public class FontComboBox : ComboBox
    {
        // The font asked for through Text, selected again once the list is filled.
        private string strFontName = "";

        public FontComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                strFontName = value;
                SelectedIndex = FindStringExact(value);
            }
        }

        /// <summary>
        /// Fills the list with the installed font families. It may be called from a worker thread.
        /// </summary>
        public void Populate(bool bHasBlankItem)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<bool>(Populate), bHasBlankItem);
                return;
            }

            string strName = strFontName;
            BeginUpdate();
            Items.Clear();
            if (bHasBlankItem) Items.Add("");
            foreach (FontFamily family in FontFamily.Families)
            {
                Items.Add(family.Name);
            }
            EndUpdate();

            Text = strName;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string strName = Items[e.Index].ToString();
                Font font = null;
                try
                {
                    if (strName != "") font = new Font(strName, e.Font.Size);
                }
                catch
                {
                    // A family without a regular style is drawn in the control's font.
                }
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(strName, font ?? e.Font, brush, e.Bounds.Left + 2, e.Bounds.Top);
                }
                font?.Dispose();
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
