/*
 * Background painting is overridden with nothing, so no background is erased before OnPaint.
 */
using System.Windows.Forms;

namespace GameExample {
    public class RenderAreaControl : Control {
        protected override void OnPaintBackground(PaintEventArgs e) {
        }
    }
}
