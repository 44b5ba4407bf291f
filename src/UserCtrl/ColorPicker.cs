/*
 * A colour swatch that paints the current colour with a one-pixel frame and opens the system
 * colour dialog when clicked. Every change to Color goes through the property setter, whether it
 * comes from code or from the dialog, so that one place repaints the swatch and raises
 * ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// A colour swatch; a click opens the colour dialog. ColorChanged is raised whenever Color
    /// changes, also when it is set from code.
    /// </summary>
    public class ColorPicker : UserControl
    {
        private Color color = Color.Black;

        public event EventHandler ColorChanged;

        public ColorPicker()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.Cursor = Cursors.Hand;
        }

        public Color Color
        {
            get { return color; }
            set
            {
                // Setting the same colour returns here, so ColorChanged is raised only on a real
                // change.
                if (color == value) return;
                color = value;
                Invalidate();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The width and height are reduced by one so that DrawRectangle's right and bottom
            // edges fall inside the control.
            Rectangle rc = new Rectangle(0, 0, Width - 1, Height - 1);
            // A disabled picker shows its colour greyed out.
            Color clr = Enabled ? color : ControlPaint.Light(color, 0.7f);
            using (SolidBrush brush = new SolidBrush(clr))
            {
                e.Graphics.FillRectangle(brush, rc);
            }
            e.Graphics.DrawRectangle(Enabled ? Pens.Black : SystemPens.GrayText, rc);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // OnPaint picks its fill and frame from Enabled, so a change of Enabled needs a
            // repaint.
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = color;
                dlg.FullOpen = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Assigning through the property raises ColorChanged only if the chosen colour
                    // differs. Cancel leaves the colour as it was.
                    Color = dlg.Color;
                }
            }
        }
    }
}
