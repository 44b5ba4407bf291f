// Stand-in for CssBox of the old "HTML Renderer" library (namespace System.Drawing.Html), which
// no package registry serves: only what the anonymous box classes in src/ValneTec.cs use, i.e. a
// box with a parent, its child boxes and its CSS display value.
using System.Collections.Generic;

namespace System.Drawing.Html
{
    /// <summary>
    /// A box of the HTML layout tree. A new box is added as the last child of its parent.
    /// </summary>
    public class CssBox
    {
        private readonly List<CssBox> boxes = new List<CssBox>();

        public CssBox(CssBox parentBox)
        {
            if (parentBox != null) parentBox.Boxes.Add(this);
        }

        /// <summary>
        /// The child boxes, in layout order.
        /// </summary>
        public List<CssBox> Boxes
        {
            get { return boxes; }
        }

        /// <summary>
        /// The CSS display value: "inline" until set, "block", "none", …
        /// </summary>
        public string Display { get; set; } = "inline";
    }
}
