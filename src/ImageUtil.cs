using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace GameExample
{
    public static class ImageUtil
    {
        public static Image ResizeImage(Image img, Size size)
        {
            return img;
        }
    }
}
