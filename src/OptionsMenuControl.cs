/*
 * Options screen: applies shared fonts to the header and Back buttons, and returns to the main
 * menu on Back, the only button with a click handler.
 */
using System;
using System.Windows.Forms;
using GameExample.Reversi;

namespace GameExample
{
    public partial class OptionsMenuControl : GameScreenControl
    {
        public OptionsMenuControl()
        {
            InitializeComponent();

            gameButtonHeader.Font = GameStyles.HeaderFont;
            gameButtonBack.Font = GameStyles.ButtonFont;
        }

        private void gameButtonBack_Click(object sender, EventArgs e)
        {
            CurrentGame.SetScreen(GameScreen.MainMenu);
        }
    }
}
