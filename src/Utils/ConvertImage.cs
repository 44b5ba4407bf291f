/*
 * Converts System.Drawing images and icons into OLE IPictureDisp objects and back by calling the
 * protected static GetIPictureDispFromPicture and GetPictureFromIPicture helpers that inheriting
 * AxHost makes reachable. Each Convert path redraws the source onto a new same-size bitmap cleared
 * to white before handing it to AxHost. It can add a blue frame, and Convert2 also adds a red dot.
 * Icon overloads call ToBitmap and route into the Bitmap methods, and the mask methods recolor
 * pixels to two tones before passing the result through Convert.
 */
using System;
using System.Drawing.Drawing2D;
using System.Text;

using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using PelneLia.Interop.Stdole;
using Image = System.Drawing.Image;

namespace ValneTec.Utils
{
    public sealed class ConvertImage : AxHost
    {
        /// <summary>
        /// The constructor is private and passes a null class ID, so the type is never instantiated
        /// and only hosts the static members.
        /// </summary>
        private ConvertImage() : base(null) { }

        //转换方法
        public static IPictureDisp Convert(System.Drawing.Image image, bool bChecked = false)
        {
            // Copying onto a fresh bitmap cleared to white means transparent areas of the source
            // come out white in the OLE picture.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image.Width, image.Height);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                graphics.Clear(System.Drawing.Color.White);
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                if (bChecked)
                {
                    int frameWith = 3;
                    Color color = Color.FromArgb(255, Color.Blue);
                    var solidBrush = new SolidBrush(color);
                    //Construct a solid brush 建立一个画刷
                    var pn2 = new Pen(solidBrush, frameWith);         //Construct a pen 建立一个画笔 
                    // frameWith / 2 is integer division, so 3 / 2 = 1. For a 16x16 image the
                    // outline runs from (0,0) with width and height 15, and the part of the
                    // 3-pixel pen outside the bitmap is clipped, leaving a frame roughly two
                    // pixels thick.
                    graphics.DrawRectangle(pn2, 0, 0, image.Width - frameWith / 2, image.Height - frameWith / 2);
                }

            }
            return (IPictureDisp)ConvertImage.GetIPictureDispFromPicture(bitmap);
        }

        //转换方法
        public static IPictureDisp Convert2(System.Drawing.Image image, bool bChecked = false)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image.Width, image.Height);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                graphics.Clear(System.Drawing.Color.White);
                // Unlike Convert, antialiasing and bicubic interpolation are on here, which
                // smooths the edges of the frame and the red dot.
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                if (bChecked)
                {
                    int frameWith = 3;
                    Color color = Color.FromArgb(255, Color.Blue);
                    var solidBrush = new SolidBrush(color);
                    //Construct a solid brush 建立一个画刷
                    var pn2 = new Pen(solidBrush, frameWith);         //Construct a pen 建立一个画笔 
                    graphics.DrawRectangle(pn2, 0, 0, image.Width - frameWith / 2, image.Height - frameWith / 2);
                }
                    // The red dot is drawn whether or not bChecked is set. Its center is at
                    // 5.6/6.6 of the width and 1/6.6 of the height, about (13.6, 2.4) for 16x16,
                    // and r = 2 gives a 4x4 ellipse near the top-right corner.
                    float iCenterBlank = 6.6f;    //中心空隙，比值
                    float x1 = image.Width * (iCenterBlank - 1) / iCenterBlank;
                    float y1 = image.Height * 1 / iCenterBlank;
                    float r = 2;         // 半径
                    var solidBrush2 = new SolidBrush(Color.Red);
                graphics.FillEllipse(solidBrush2, x1-r, y1-r, 2 * r, 2 * r);
            }
            return (IPictureDisp)ConvertImage.GetIPictureDispFromPicture(bitmap);
        }

        //还原图片
        public static Image PictureDispToImage(IPictureDisp pictureDisp)
        {
            return ConvertImage.GetPictureFromIPicture(pictureDisp);
        }

        //还原图片
        public static Image GetImage(IPictureDisp pictureDisp)
        {
            // Gives the same result as PictureDispToImage, since both pass the OLE picture to
            // AxHost.GetPictureFromIPicture.
            return ConvertImage.GetPictureFromIPicture(pictureDisp);
        }

        /// <summary>
        /// Recolors the caller's bitmap in place: zero-RGB pixels become white, every other pixel
        /// becomes black, and each pixel keeps its alpha. Null input returns null.
        /// </summary>
        private static IPictureDisp GetPictureMask(Bitmap img)
        {
            if (img != null)
            {
                Color pixelColor;
                for (int i = 0; i < img.Height; i++)
                {
                    //遍历Bitmap中所有的像素
                    for (int j = 0; j < img.Width; j++)
                    {
                        pixelColor = img.GetPixel(j, i);
                        Color newColor = Color.Empty;
                        if (pixelColor.B == 0 && pixelColor.R == 0 && pixelColor.G == 0)
                        {
                            newColor = Color.White;
                        }
                        else
                        {
                            newColor = Color.Black;
                        }
                        img.SetPixel(j, i, Color.FromArgb(pixelColor.A, newColor.R, newColor.G, newColor.B));
                    }
                }
                return Convert(img);
            }
            return null;
        }

        public static PelneLia.Interop.Stdole.IPictureDisp Convert(Icon paste,bool bChecked)
        {
            return ConvertImage.Convert(paste.ToBitmap(), bChecked);
        }

        public static PelneLia.Interop.Stdole.IPictureDisp Convert(Icon paste)
        {
            return ConvertImage.Convert(paste.ToBitmap(), false);
        }

        public static PelneLia.Interop.Stdole.IPictureDisp Convert2(Icon paste)
        {
            return ConvertImage.Convert2(paste.ToBitmap(), false);
        }
        /// <summary>
        /// Builds a two-tone copy in which pure black pixels turn opaque light gray (211) and all
        /// others opaque dark gray (10), then passes it through Convert without a frame.
        /// </summary>
        public static IPictureDisp GetMask(System.Drawing.Bitmap image)
        {
            System.Drawing.Imaging.BitmapData bmpData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The buffer is locked as 32-bit ARGB, so rows carry no padding and the count of
            // pixels read equals Width * Height.
            byte[] byteArray = new byte[bmpData.Stride * image.Height];
            Marshal.Copy(bmpData.Scan0, byteArray, 0, byteArray.Length);
            image.UnlockBits(bmpData);
            int pixelSize = Image.GetPixelFormatSize(bmpData.PixelFormat);
            int x = 0;
            int y = 0;
            Bitmap retImg = new Bitmap(image.Width, image.Height);
            // Steps one pixel at a time by the format's byte size: 32 bits gives 4 bytes.
            for (int i = 0; i < byteArray.Length; i += (pixelSize/8))
            {
                byte[] pixel = new byte[3];
                // Only the first three bytes of each 4-byte pixel are read, which are blue, green
                // and red in memory order. The test below only checks that all three are zero, so
                // their order does not matter. Alpha is skipped, so a transparent zero-color pixel
                // counts as black.
                Array.Copy(byteArray, i, pixel,0, 3);
                Color currColor = Color.FromArgb(pixel[0], pixel[1], pixel[2]);
                if (currColor.R == 0 && currColor.G == 0 && currColor.B == 0)
                {
                    currColor = Color.FromArgb(255, 211, 211, 211);
                }
                else
                {
                    currColor = Color.FromArgb(255, 10, 10, 10);
                }
                retImg.SetPixel(x, y, currColor);

                // The pixels are walked row by row in buffer order, with x wrapping to 0 and y
                // advancing at the end of each row.
                x++;
                if (x >= retImg.Width)
                {
                    x = 0;
                    y++;
                }
                
            }
            return Convert(retImg, false);

        }
        public static IPictureDisp GetMask(System.Drawing.Icon paste)
        {
            return GetMask(paste.ToBitmap());
        }
    }
}
