using System.Drawing;

namespace ValneTec.Utils
{
    public static class ColorUtils
    {
        /// <summary>
        /// OLE colour as MSForms stores it: R + G * 256 + B * 65536, and a system colour keeps its
        /// system index (for example &amp;H8000000F for ButtonFace).
        /// </summary>
        public static int ColorToInt(Color color)
        {
            return ColorTranslator.ToOle(color);
        }
    }
}
