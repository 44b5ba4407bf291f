/*
 * Draws a list box whose items show a bold title above wrapped details, with an optional image at
 * the left. OnMeasureItem and OnDrawItem share GetTextLeft and the same margin, so the height
 * measured for an item matches the layout drawn into it. Items that are not ExListBoxItem keep the
 * height the base measurement gives and are drawn as plain text from ToString.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.Utils
{
    /// <summary>
    /// An item of ExListBox: a title in bold, details below it, and an optional image on the left.
    /// </summary>
    public class ExListBoxItem
    {
        public object Id { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
        public Image ItemImage { get; set; }
        public object Tag { get; set; }

        public ExListBoxItem(object id, string title, string details, Image image)
        {
            Id = id;
            // Null title or details become empty strings, so measuring and drawing never get null
            // text and the empty-details check in OnMeasureItem works.
            Title = title ?? "";
            Details = details ?? "";
            ItemImage = image;
        }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// Owner-drawn list box of ExListBoxItem, each as tall as its title and wrapped details.
    /// </summary>
    public class ExListBox : ListBox
    {
        /// <summary>
        /// Pixel gap used around the image, between the image and the text, and at the top and
        /// bottom of each item.
        /// </summary>
        private const int nMargin = 4;

        public ExListBox()
        {
            // Variable mode makes the list call OnMeasureItem for each item, so items can differ
            // in height.
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        private Font TitleFont
        {
            // Each read builds a new Font, which is why callers wrap it in using to dispose it.
            get { return new Font(Font, FontStyle.Bold); }
        }

        private int GetTextLeft(ExListBoxItem item, Rectangle bounds)
        {
            // Text starts after the image and a second margin; e.g. a 32-pixel image at
            // bounds.Left 0 gives 4 + 32 + 4 = 40.
            if (item.ItemImage == null) return bounds.Left + nMargin;
            return bounds.Left + nMargin + item.ItemImage.Width + nMargin;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            ExListBoxItem item = Items[e.Index] as ExListBoxItem;
            if (item == null) return;

            // Only the left offset matters here, so empty bounds give it relative to 0; with no
            // image and a 200-pixel client width the text wraps in 200 - 4 - 4 = 192 pixels.
            int nWidth = ClientSize.Width - GetTextLeft(item, new Rectangle(0, 0, 0, 0)) - nMargin;
            // A very narrow list could give zero or less, which is not a usable wrap width.
            if (nWidth < 1) nWidth = 1;
            using (Font titleFont = TitleFont)
            {
                int nHeight = nMargin + (int)e.Graphics.MeasureString(item.Title, titleFont, nWidth).Height;
                if (item.Details != "")
                    nHeight += (int)e.Graphics.MeasureString(item.Details, Font, nWidth).Height;
                nHeight += nMargin;
                // An image taller than the text sets the height, with a margin above and below it.
                if (item.ItemImage != null) nHeight = System.Math.Max(nHeight, item.ItemImage.Height + nMargin * 2);
                // A list box item can be at most 255 pixels tall, so longer text is cut off at the
                // bottom.
                e.ItemHeight = System.Math.Min(nHeight, 255);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count) return;
            // Paints the selected or normal background before anything is drawn over it.
            e.DrawBackground();
            ExListBoxItem item = Items[e.Index] as ExListBoxItem;
            if (item == null)
            {
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
            }
            else
            {
                if (item.ItemImage != null)
                    e.Graphics.DrawImage(item.ItemImage, e.Bounds.Left + nMargin, e.Bounds.Top + nMargin);

                int nLeft = GetTextLeft(item, e.Bounds);
                // The same wrap width as in OnMeasureItem, now taken from the real item bounds.
                float nWidth = e.Bounds.Right - nLeft - nMargin;
                using (Font titleFont = TitleFont)
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    // The title's wrapped height is where the details start, directly under it.
                    SizeF sizeTitle = e.Graphics.MeasureString(item.Title, titleFont, (int)nWidth);
                    e.Graphics.DrawString(item.Title, titleFont, brush, new RectangleF(nLeft, e.Bounds.Top + nMargin, nWidth, sizeTitle.Height));
                    e.Graphics.DrawString(item.Details, Font, brush, new RectangleF(nLeft, e.Bounds.Top + nMargin + sizeTitle.Height, nWidth, e.Bounds.Bottom - e.Bounds.Top));
                }
            }
            // Drawn last so the focus outline sits over the text.
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
