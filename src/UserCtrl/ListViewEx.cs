using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// A ListView that shows where dragged items will land: a line above the item LineBefore or
    /// below the item LineAfter (-1 for none). Callers set them while dragging and call
    /// Invalidate.
    /// </summary>
    public class ListViewEx : ListView
    {
        private const int WM_PAINT = 0x000F;

        public int LineBefore { get; set; } = -1;
        public int LineAfter { get; set; } = -1;

        public ListViewEx()
        {
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT) DrawInsertionLine();
        }

        private void DrawInsertionLine()
        {
            int index = LineBefore >= 0 ? LineBefore : LineAfter;
            if (index < 0 || index >= Items.Count) return;

            Rectangle bounds = Items[index].GetBounds(ItemBoundsPortion.Entire);
            int y = LineBefore >= 0 ? bounds.Top : bounds.Bottom - 1;
            using (Graphics g = CreateGraphics())
            using (Pen pen = new Pen(SystemColors.Highlight, 2))
            {
                g.DrawLine(pen, 0, y, ClientSize.Width, y);
            }
        }
    }
}
