/*
 * Holds the fonts, the background image and the sound streams that the screens share, all created
 * once when the class is first used. SetBounds rebuilds the background at a given size and
 * replaces the stored image, so callers such as MainForm.OnResize must read BackgroundImage again
 * after calling it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using GameExample.Properties;
using GameExample.Reversi;

namespace GameExample {
    static class GameStyles {

        const string _fontFamily = "Tahoma";

        public static readonly Font HeaderFont = new Font(_fontFamily, 16f, FontStyle.Bold);
        public static readonly Font SubHeaderFont = new Font(_fontFamily, 10f, FontStyle.Bold);
        public static readonly Font HelpFont = new Font(_fontFamily, 8f, FontStyle.Regular);
        public static readonly Font MessageFont = new Font(_fontFamily, 8f, FontStyle.Regular);
        public static readonly Font ScoreHeaderFont = new Font(_fontFamily, 8f, FontStyle.Bold);
        public static readonly Font ButtonFont = new Font(_fontFamily, 12f, FontStyle.Regular);
        public static Image BackgroundImage = Resources.CloudBase;

        /// <summary>
        /// Each sound is a single MemoryStream over the resource bytes, so every reader of that
        /// stream shares one read position.
        /// </summary>
        public static Stream MoveSound = new MemoryStream(Resources.Move);
        public static Stream StartSound = new MemoryStream(Resources.Start);
        public static Stream InvalidMoveSound = new MemoryStream(Resources.InvalidMove);
        public static Stream SkipSound = new MemoryStream(Resources.Skip);

        public static void SetBounds(Size size) {
            Image result = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
            using(Image source = Resources.CloudBase)
            using(Graphics g = Graphics.FromImage(result)) {
                g.DrawImage(source, new Rectangle(0,0,result.Width, result.Height), new Rectangle(0, 0, size.Width, size.Height), GraphicsUnit.Pixel);
            }
            // The previous image is disposed here, so any reference to it taken before this call
            // must not be drawn afterwards.
            BackgroundImage.Dispose();
            BackgroundImage = result;
        }
    }
}
