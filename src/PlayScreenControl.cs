/*
 * Play screen that splits itself into a board area on top and a fixed-height status strip below.
 * When no game is active, Reset rebuilds both areas and starts a new game in them; otherwise it
 * only lays them out again and asks the game to resize.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GameExample
{
    public partial class PlayScreenControl : GameScreenControl
    {
        const int _statusAreaHeight = 34;

        public PlayScreenControl()
        {
            InitializeComponent();
        }

        public override void Reset()
        {
            // Active is true once StartGame has created a game and false again after Quit.
            if (CurrentGame.Active)
            {
                // The status strip takes the bottom 34 pixels and the board fills the rest.
                _statusArea.Location = new Point(0, Height - _statusAreaHeight);
                // Example: a 320x244 screen gives a 320x34 strip at y = 210 and a 320x210 board.
                _statusArea.Size = new Size(Width, _statusAreaHeight);

                // The board keeps the (0, 0) location it was given when it was created.
                _renderArea.Size = new Size(Width, Height - _statusAreaHeight);

                CurrentGame.ResetSize();
            }
            else
            {
                // Disposing each old area also removes it.
                while (Controls.Count > 0)
                    Controls[0].Dispose();
                _statusArea = new RenderAreaControl();
                _statusArea.Location = new Point(0, Height - _statusAreaHeight);
                _statusArea.Size = new Size(Width, _statusAreaHeight);
                _renderArea = new RenderAreaControl();
                _renderArea.Location = new Point(0, 0);
                _renderArea.Size = new Size(Width, Height - _statusAreaHeight);

                Controls.Add(_statusArea);
                Controls.Add(_renderArea);
                CurrentGame.StartGame(_renderArea, _statusArea);
            }
        }
    }
}
