/*
 * Scales an image to an exact size, ignoring aspect ratio, by drawing it with bicubic
 * interpolation onto a new bitmap.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace GameExample
{
    public static class ImageUtil
    {
        public static Image ResizeImage(Image img, Size size)
        {
            // The 24-bit RGB format has no alpha channel, so any transparency in the source image
            // is lost.
            Image result = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, new Rectangle(0, 0, size.Width, size.Height));
            }
            return result;
        }
    }
}
