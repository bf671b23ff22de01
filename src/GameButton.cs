/*
 * Draws one block of text over the whole control, using the control's Font and ForeColor, after
 * the base class has done its painting. The two alignment properties place the text inside the
 * control, and the constructor defaults them to horizontally centred and top-aligned.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GameExample {
    public class GameButton : TransparentControl {

        const string _defaultFontName = "Segoe Print Bold";
        static readonly Color _defaultColorOn;
        static readonly Color _defaultColorOff;
        static readonly Font _defaultFont;

        public GameButton() {
            this.HorizontalAlignment = GameExample.HorizontalAlignment.Center;
            this.VerticalAlignment = GameExample.VerticalAlignment.Top;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Color ColorOn { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Color ColorOff { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ButtonText { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// Both alignment enums are cast directly to StringAlignment, so their numeric values must
        /// match Near, Center and Far (0, 1 and 2).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            // Draw Transparent Background
            base.OnPaint(e);

            // Text
            using(SolidBrush brush = new SolidBrush(this.ForeColor))
            using(StringFormat format = new StringFormat() {
                    Alignment = (StringAlignment)HorizontalAlignment,
                    LineAlignment = (StringAlignment)VerticalAlignment
                }) {
                // The layout rectangle starts at the control's own origin and covers Width by
                // Height, so the text is laid out and wrapped inside the control's bounds.
                e.Graphics.DrawString(ButtonText, Font, brush,
                        new RectangleF(0, 0, Width, Height),
                        format);
            }
        }
    }
}
