/*
 * Help screen: applies shared fonts to the designer-built buttons, shows the help text resource in
 * the message button, and returns to the main menu when Back is clicked.
 */
using System;
using System.Windows.Forms;
using GameExample.Reversi;

namespace GameExample
{
    public partial class HelpScreenControl : GameScreenControl
    {
        public HelpScreenControl()
        {
            // Must run first so the buttons exist before their fonts and text are set.
            InitializeComponent();

            gameButtonHeader.Font = GameStyles.HeaderFont;
            gameButtonBack.Font = GameStyles.ButtonFont;
            gameButtonHelpMessage.Font = GameStyles.HelpFont;
            gameButtonHelpMessage.ButtonText = Properties.Resources.HelpMessage;
        }

        private void gameButtonBack_Click(object sender, EventArgs e)
        {
            CurrentGame.SetScreen(GameScreen.MainMenu);
        }
    }
}
