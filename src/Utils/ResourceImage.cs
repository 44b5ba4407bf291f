/*
 * Loads numbered images from the project's resources and combines a picture resource with its mask
 * resource into one image with transparency. GetFaceImageByID fetches the "p" and "m" variants of
 * an ID through GetImageByFaceID and passes both to GetImageFromPictureAndMask. It returns null
 * when either variant comes back null.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace ValneTec.Utils
{
    public class ResourceImage
    {

        public static Image GetImageByFaceID(string resourceName,string opt = "")
        {
            try
            {
                int iID;
                // Only numeric names are used, so "12" with opt "p" becomes "_12_p". A non-numeric
                // name returns null, and any exception is written to the console and also returns
                // null.
                if (int.TryParse(resourceName, out iID))
                {
                    resourceName = string.Format("_{0}", iID);
                    resourceName = opt == "" ? resourceName : resourceName + "_" + opt;
                    ResourceManager myAssembly = new ResourceManager("ValneTec.Properties.Resources", typeof(ValneTec.Properties.Resources).Assembly);
                    Image myImage = (Image)myAssembly.GetObject(resourceName);
                    return myImage;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error loading image: " + ex.Message);
            }
            return null;
        }

        private Image GetImageFromPictureAndMask(Image imgPic,Image imgMask)
        {
            Bitmap bmpPic = (Bitmap)imgPic;
            Bitmap bmpMask = (Bitmap)imgMask;
            if (bmpPic.Size != bmpMask.Size) return null;

            // Starts from a copy of the mask with white made transparent. Pixels whose mask red
            // channel is 0 then take the picture's color, so black mask areas show the picture.
            Bitmap combinedImage = new Bitmap(bmpMask, bmpPic.Width, bmpPic.Height);
            combinedImage.MakeTransparent(Color.FromArgb(255, 255, 255));

            for (int x = 0; x < bmpPic.Width; x++)
            {
                for (int y = 0; y < bmpPic.Height; y++)
                {
                    Color pixelColorPic = bmpPic.GetPixel(x, y);

                    if (bmpMask.GetPixel(x, y).R == 0)
                        combinedImage.SetPixel(x, y, pixelColorPic);
                }
            }
            return combinedImage;
        }

        public Image GetFaceImageByID(string faceid)
        {
            if (faceid == "") return null;
            Image imgPic = GetImageByFaceID(faceid,"p");
            Image imgMask = GetImageByFaceID(faceid, "m");
            if (imgPic == null || imgMask == null) return null;
            // Both the picture and the mask resource exist here.
            return GetImageFromPictureAndMask(imgPic, imgMask);

        }

        
    }
}
