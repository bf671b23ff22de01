/*
 * Base class for the game's screens: it holds a background image that child controls paint behind
 * themselves, the game manager, and an empty Reset for screens to override.
 */
using GameExample.Reversi;
using System.Drawing;

namespace GameExample
{
    public class GameScreenControl : TransparentControl, IHaveBackground 
    {
        private Image _backgroundImage;

        protected GameScreenControl()
        {
            _backgroundImage = GameStyles.BackgroundImage;
        }

        public Image BackgroundImage
        {
            get
            {
                return _backgroundImage;
            }

            set
            {
                // Stores a copy scaled to the control's Size at the time of the set, not the given
                // image.
                _backgroundImage = ImageUtil.ResizeImage(value, this.Size);
            }
        }

        public virtual GameManager CurrentGame {get;set;}

        public virtual void Reset()
        {
        }
    }
}
