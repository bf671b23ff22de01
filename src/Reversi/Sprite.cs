/*
 * Size and frame count can be set only by Sprite itself or its subclasses.
 */
using System.Drawing;

namespace GameExample.Reversi {
    public class Sprite {

        public Size Size { get; protected set; }
        public int Frames { get; protected set; }
    }
}
