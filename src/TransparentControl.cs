/*
 * Makes user controls look see-through by painting the matching part of the parent's background
 * image in place of a plain background. When the parent has no image, default painting is used.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GameExample
{
    public class TransparentControl : UserControl
    {
        public TransparentControl()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!PaintBackground(e.Graphics, this))
                base.OnPaintBackground(e);
          }

        public static bool PaintBackground(Graphics graphics,Control control)
        {
            IHaveBackground background = control.Parent as IHaveBackground;

            if (background != null && background.BackgroundImage != null)
            {
                // Copies the parent image region under the control's bounds to the control's
                // origin; a child at (62,29) shows the parent image from (62,29).
                graphics.DrawImage(background.BackgroundImage, 0, 0, control.Bounds, GraphicsUnit.Pixel);
                return true;
            }

            return false;
        }
    }
}
