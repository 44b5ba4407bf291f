// Stand-in for the host's object model: OLE Automation's picture type (stdole IPictureDisp), here a
// plain holder of a System.Drawing.Image. No Office runs here.
using System.Drawing;

namespace PelneLia.Interop.Stdole
{
    public interface IPictureDisp
    {
    }

    /// <summary>A picture as command bar buttons carry it: the image itself.</summary>
    public class PictureDisp : IPictureDisp
    {
        public PictureDisp(Image image) { Image = image; }

        public Image Image { get; }
    }
}
