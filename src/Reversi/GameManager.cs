/*
 * Ties the screens to the current game. Screen changes go through the host. StartGame builds a
 * Game and its GameRender from the current options, and Quit clears both and returns to the main
 * menu. Active reports whether a game exists, which the play screen uses to choose between
 * resizing and starting anew.
 */
using System;
using System.Windows.Forms;

namespace GameExample.Reversi
{
    public class GameManager
    {
        private IGameHost _host;
        private GameRender _gameRender;
        private Game _game;
        private GameOptions _gameOptions = GameOptions.Default;

        public GameManager(IGameHost host)
        {
            if (host == null) throw new ArgumentNullException("host");

            _host = host;

            SetScreen(GameScreen.MainMenu);
        }

        public void SetScreen(GameScreen screen)
        {
            _host.SetScreen(screen,this);
        }
        
        public void StartGame(Control renderArea,Control statusArea)
        {
            _game = new Game(_gameOptions);
            _gameRender = new GameRender(this, _gameOptions, _game, renderArea, statusArea);
        }

        public void Quit()
        {
            _game = null;
            _gameRender.Dispose();
            _gameRender = null;

            SetScreen(GameScreen.MainMenu);
        }

        public bool Active
        {
            get { return _game != null; }
        }

        public void ResetSize()
        {
            // Needs a started game, since _gameRender is null before StartGame and after Quit.
            _gameRender.ResetScreen();
        }
    }
}
