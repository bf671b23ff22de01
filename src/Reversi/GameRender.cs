/*
 * Runs a game of Reversi on two controls: the board is drawn into an off-screen bitmap that the
 * Paint handler copies to the render control, and the status control carries a timed text message,
 * a score row and Quit and Hint buttons. A 200 ms timer drives play by polling the IPlayer on
 * turn. A move it reports goes through Game.Move, a player with no legal moves is skipped, and
 * once the game is over the result is shown. Clicks on the board become cell coordinates handed to
 * a human player. ResetScreen sizes the cells and rebuilds both buffers and handlers, and Dispose
 * detaches them and frees the drawing resources.
 */
using System;
using System.Drawing;
using System.IO;

namespace GameExample.Reversi
{
    using System.Windows.Forms;

    using Timer = System.Windows.Forms.Timer;

    public class GameRender
        : IDisposable
    {
        /// <summary>
        /// Height in pixels of the strip at the bottom of the status area that holds the text
        /// message; the buttons and the score row use the height above it.
        /// </summary>
        private const int _statusMessageHeight = 14;
        /// <summary>
        /// Diameter of a score disc as a fraction of the score row height.
        /// </summary>
        private const float _circleScale = 0.85f;
        private static readonly Pen _gridPen = new Pen(Color.Black, 2);
        private static readonly StringFormat _centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        /// <summary>
        /// How long a message stays up before Timer_Tick clears it.
        /// </summary>
        private static readonly TimeSpan _defaultMessageWait = TimeSpan.FromSeconds(2);
        /// <summary>
        /// Delay given to a computer player whose turn comes right after a skip.
        /// </summary>
        private static readonly TimeSpan _skipWaitTime = TimeSpan.FromSeconds(1.5);

        private readonly System.Media.SoundPlayer _soundPlayer = new System.Media.SoundPlayer();

        private Game _game;

        private Control _renderArea;
        private Control _statusArea;

        /// <summary>
        /// The board is drawn here first, and the Paint handler then copies it onto the control in
        /// one call.
        /// </summary>
        private Image _backBuffer;
        private Graphics _gameGraphics;

        /// <summary>
        /// Pixel size of one board cell, recomputed by ResetScreen and used both to draw and to map
        /// clicks back to cells.
        /// </summary>
        private Size _positionSize;

        private GameOptions _options;

        private IPlayer _playerOne;
        private IPlayer _playerTwo;
        private Timer _timer;
        private TimeSpan _messageWait = _defaultMessageWait;
        private GameManager _gameManager;
        private string _message;
        /// <summary>
        /// Set by every SetMessage call; Timer_Tick measures the message's age from it.
        /// </summary>
        private DateTime _messageStart;
        private Image _statusBackBuffer;
        private Graphics _statusGraphics;

        public GameRender(GameManager manager, GameOptions options, Game game, Control renderControl, Control statusControl)
        {
            if (manager == null)
                throw new ArgumentNullException("manager");

            if (options == null)
                throw new ArgumentNullException("options");

            if (game == null)
                throw new ArgumentNullException("game");

            if (renderControl == null)
                throw new ArgumentNullException("renderControl");

            if (statusControl == null)
                throw new ArgumentNullException("statusControl");

            _gameManager = manager;

            _game = game;

            _options = options;

            _renderArea = renderControl;

            _statusArea = statusControl;

            _timer = new Timer();

            _timer.Site = _renderArea.Site;

            _timer.Tick += Timer_Tick;
            // At 200 ms the player on turn is polled five times a second.
            _timer.Interval = 200;
            _timer.Enabled = true;

            // ResetScreen builds the buffers and attaches the Paint and Click handlers that
            // drawing and input depend on.
            ResetScreen();

            _playerOne = _options.PlayerOne == PlayerType.Person
                ? (IPlayer)new HumanPlayer()
                : new ComputerPlayer();

            _playerTwo = _options.PlayerTwo == PlayerType.Person
                ? (IPlayer)new HumanPlayer()
                : new ComputerPlayer();

            PlaySound(GameStyles.StartSound);

            // The first player on turn is told here; each later turn is handed over in Timer_Tick.
            CurrentPlayer.SetTurn(_game.CurrentPlayer, _game);
        }

        public void ResetScreen()
        {
            // Integer division, so a 405 pixel wide area on an 8 column board gives 50 pixel cells
            // and leaves 5 pixels on the right undrawn.
            _positionSize = new Size(
                _renderArea.Width / _game.Board.BoardWidth,
                _renderArea.Height / _game.Board.BoardHeight);

            SetupRenderArea();

            SetupStatusArea();

            _renderArea.Invalidate();

            _statusArea.Invalidate();


            // Update after Invalidate paints at once instead of waiting for the message loop.
            _renderArea.Update();

            _statusArea.Update();
        }

        /// <summary>
        /// Names the first legal move of the player on turn, the one the computer player would
        /// take; shows nothing when that player has no move.
        /// </summary>
        public void ShowHint()
        {
            var moves = _game.CurrentPlayerMoves;

            if (moves.Count == 0)
                return;

            SetMessage(string.Format("Hint ({0},{1})", moves[0].X, moves[0].Y));
        }

        internal IPlayer CurrentPlayer
        {
            get
            {
                // Any value other than PlayerOne, NotSet included, maps to the second player.
                return _game.CurrentPlayer == Player.PlayerOne ? _playerOne : _playerTwo;
            }
        }

        public void Dispose()
        {
            // Disposing the timer first stops further ticks, which would otherwise move pieces and
            // draw into the buffers released below.
            if (_timer != null)
                _timer.Dispose();

            // The areas outlive the renderer, so its handlers come off them before the buffers
            // they draw from are released.
            _renderArea.Click -= RenderControl_Click;
            _renderArea.Paint -= renderArea_Paint;
            _statusArea.Paint -= statusArea_Paint;

            _gameGraphics.Dispose();
            _backBuffer.Dispose();
            _statusGraphics.Dispose();
            _statusBackBuffer.Dispose();
            _soundPlayer.Dispose();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (!_game.GameOver)
            {
                var current = CurrentPlayer;

                // Until the player object reports a move, the tick only checks whether a skip is
                // due.
                if (current.HasMove)
                {
                    if (Move(current.Move))
                    {
                        // CurrentPlayer is read again after the move, so SetTurn goes to whoever
                        // the game now has on turn.
                        current.Clear();

                        CurrentPlayer.SetTurn(_game.CurrentPlayer, _game);
                    }
                    else
                    {
                        // A rejected move is dropped so the same player can offer another; the
                        // turn stays where it was.
                        current.Clear();
                    }
                }
                else
                {
                    if (_game.CurrentPlayerMoves.Count == 0)
                    {
                        _game.Skip();

                        current.Clear();

                        var computer = CurrentPlayer as ComputerPlayer;

                        if (computer != null)
                        {
                            // Only a computer player gets the extra wait; a human is given the
                            // plain SetTurn.
                            computer.SetTurn(_game.CurrentPlayer, _game, _skipWaitTime);
                        }
                        else
                        {
                            CurrentPlayer.SetTurn(_game.CurrentPlayer, _game);
                        }

                        PlaySound(GameStyles.SkipSound);

                        // The name shown is the opposite of the player on turn as read after Skip.
                        SetMessage(string.Format("{0} skipped", _game.CurrentPlayer == Player.PlayerOne
                                   ? Player.PlayerTwo
                                   : Player.PlayerOne));
                    }
                }
            }
            else
            {
                var winner = _game.Leader;

                // A Leader of NotSet is reported as a tie.
                if (winner == Player.NotSet)
                {
                    SetMessage("Gameover.  Tie");
                }
                else
                {
                    SetMessage(string.Format("Gameover.  {0} wins !", winner));
                }
            }

            // Example: a move message set at time t is cleared on the first tick after t + 2 s.
            // During game over each tick sets the result message again and resets _messageStart,
            // so it is never cleared.
            if (DateTime.Now > _messageStart + _messageWait)
            {
                SetMessage(null, TimeSpan.MaxValue);
            }
        }

        private void QuitGame_Click(object sender, EventArgs e)
        {
            _gameManager.Quit();
        }

        private void ShowHint_Click(object sender, EventArgs e)
        {
            ShowHint();
        }

        private void renderArea_Paint(object sender, PaintEventArgs e)
        {
            // The board is redrawn into the buffer on every paint and then copied whole, so the
            // control is not drawn in pieces.
            RenderScreen(_gameGraphics);

            e.Graphics.DrawImage(_backBuffer, 0, 0);
        }

        private void statusArea_Paint(object sender, PaintEventArgs e)
        {
            RenderStatusArea(_statusGraphics);

            e.Graphics.DrawImage(_statusBackBuffer, 0, 0);
        }

        private void RenderControl_Click(object sender, EventArgs e)
        {
            var player = CurrentPlayer as HumanPlayer;

            if (player == null)
            {
                return;
            }

            // MousePosition is read when the handler runs, in screen coordinates, so it is
            // converted to client coordinates before becoming a cell.
            var point = TranslatePoint(_renderArea.PointToClient(Control.MousePosition));

            player.SetPosition(point);
        }

        private void SetupRenderArea()
        {
            _renderArea.Controls.Clear();

            // Removing before adding keeps a single subscription when ResetScreen runs again;
            // removing a handler that is not attached does nothing.
            _renderArea.Click -= RenderControl_Click;
            _renderArea.Paint -= renderArea_Paint;

            _renderArea.Click += RenderControl_Click;
            _renderArea.Paint += renderArea_Paint;

            // A new buffer is made on each reset, after the previous buffer and its Graphics are
            // released.
            if (_gameGraphics != null)
                _gameGraphics.Dispose();
            if (_backBuffer != null)
                _backBuffer.Dispose();

            // The buffer is sized to the control at this moment.
            _backBuffer = new Bitmap(_renderArea.Width, _renderArea.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            _gameGraphics = Graphics.FromImage(_backBuffer);
        }

        private void SetupStatusArea()
        {
            // Disposing each old button also removes it.
            while (_statusArea.Controls.Count > 0)
                _statusArea.Controls[0].Dispose();

            var btnQuit = new GameButton();
            btnQuit.ButtonText = "  Quit";
            btnQuit.Click += QuitGame_Click;
            // Example: a 300 by 60 status area puts Quit at x 255, 40 wide with a 5 pixel right
            // margin, and 45 tall, which is 60 minus the 14 pixel message strip minus 1.
            btnQuit.Location = new Point(_statusArea.Width - 45, 1);
            btnQuit.Size = new Size(40, _statusArea.Height - _statusMessageHeight - 1);
            btnQuit.VerticalAlignment = VerticalAlignment.Center;
            btnQuit.HorizontalAlignment = GameExample.HorizontalAlignment.Left;
            btnQuit.BorderStyle = BorderStyle.Fixed3D;
            btnQuit.BackColor = Color.White;

            _statusArea.Controls.Add(btnQuit);

            // Made as Quit is, just left of it.
            var btnHint = new GameButton();
            btnHint.ButtonText = "  Hint";
            btnHint.Click += ShowHint_Click;
            btnHint.Location = new Point(btnQuit.Left - 45, 1);
            btnHint.Size = btnQuit.Size;
            btnHint.VerticalAlignment = VerticalAlignment.Center;
            btnHint.HorizontalAlignment = GameExample.HorizontalAlignment.Left;
            btnHint.BorderStyle = BorderStyle.Fixed3D;
            btnHint.BackColor = Color.White;

            _statusArea.Controls.Add(btnHint);

            if (_statusGraphics != null)
                _statusGraphics.Dispose();
            if (_statusBackBuffer != null)
                _statusBackBuffer.Dispose();

            _statusBackBuffer = new Bitmap(_statusArea.Width, _statusArea.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            _statusGraphics = Graphics.FromImage(_statusBackBuffer);

            // The same remove-then-add keeps one Paint subscription across resets.
            _statusArea.Paint -= statusArea_Paint;
            _statusArea.Paint += statusArea_Paint;
        }

        private void RenderScreen(Graphics graphics)
        {
            var positions = _game.Board.Data;

            int boardWidth = _game.Board.BoardWidth;

            int left = 0, top = 0;

            TransparentControl.PaintBackground(graphics, _renderArea);

            // Data is walked as a flat array row by row, with left and top tracking the pixel
            // corner of each cell.
            for (int index = 0; index < positions.Length; index++)
            {
                var squareSize = new Rectangle(
                    left,
                    top,
                    _positionSize.Width,
                    _positionSize.Height);

                graphics.DrawRectangle(_gridPen, squareSize);

                var color = positions[index].Player;
                if (color != Player.NotSet)
                {
                    var circleSize = squareSize;
                    // Inflate with a negative amount shrinks each side, so a 50 pixel cell loses
                    // 10 pixels per side and holds a 30 pixel disc.
                    circleSize.Inflate(-(int)(squareSize.Width * 0.2f), -(int)(squareSize.Height * 0.2f));

                    graphics.FillEllipse(
                        color == Player.PlayerOne ? Brushes.Black : Brushes.White,
                        circleSize);
                }

                // On an 8 wide board the indices 7, 15, 23 and so on end a row: left returns to 0
                // and top moves down one cell.
                if (index != 0 && ((index + 1) % boardWidth) == 0)
                {
                    left = 0;
                    top += _positionSize.Height;
                }
                else
                {
                    left += _positionSize.Width;
                }
            }
        }

        private void RenderStatusArea(Graphics graphics)
        {
            TransparentControl.PaintBackground(graphics, _statusArea);

            // The message sits in the bottom strip, below the buttons and the score.
            if (!string.IsNullOrEmpty(_message))
            {
                graphics.DrawString(
                    _message,
                    GameStyles.MessageFont,
                    Brushes.Black,
                    0,
                    _statusArea.Height - _statusMessageHeight);
            }

            // Example: a 60 pixel status area gives a 46 pixel row and a 39 pixel disc.
            // Inflate(-7, -3) then moves the rectangle to x 7 and y 3, and its height is set to
            // 39.
            var maxScoreSize = _statusArea.Height - _statusMessageHeight;

            var circleSize = (int)(maxScoreSize * _circleScale);

            var currentSize = new Rectangle(0, 0, 30, maxScoreSize);
            // A negative inflate shrinks the rectangle by half the difference at the top and the
            // bottom, which centers the circle vertically; the height is then set exactly, as an
            // odd difference does not halve.
            currentSize.Inflate((circleSize - maxScoreSize), (circleSize - maxScoreSize) / 2);
            currentSize.Height = circleSize;

            const string message = "Score : ";

            // The width is measured with ScoreHeaderFont, the font the label is drawn with.
            currentSize.Width = (int)graphics.MeasureString(message, GameStyles.ScoreHeaderFont).Width;
            graphics.DrawString(
                message,
                GameStyles.ScoreHeaderFont,
                Brushes.Black,
                currentSize);

            // Each item starts where the previous one ends: the label, then a black disc, then its
            // count, then a white disc, then its count.
            currentSize.X += currentSize.Width;
            currentSize.Width = circleSize;
            graphics.FillEllipse(Brushes.Black, currentSize);

            currentSize.X += currentSize.Width;
            // Each count is centered in a 20 pixel cell through _centered.
            currentSize.Width = 20;
            graphics.DrawString(
                _game.PlayerOnePositions.Count.ToString(),
                GameStyles.MessageFont,
                Brushes.Black,
                currentSize,
                _centered);

            currentSize.X += currentSize.Width;
            currentSize.Width = circleSize;
            graphics.FillEllipse(Brushes.White, currentSize);

            currentSize.X += currentSize.Width;
            currentSize.Width = 20;
            graphics.DrawString(
                _game.PlayerTwoPositions.Count.ToString(),
                GameStyles.MessageFont,
                Brushes.Black,
                currentSize,
                _centered);
        }

        private void SetMessage(string message)
        {
            SetMessage(message, _defaultMessageWait);
        }

        private void SetMessage(string message, TimeSpan waitTime)
        {
            // Restarting the clock here also restarts the timeout for any message already showing.
            _messageStart = DateTime.Now;
            _message = message;

            // The status area is repainted at once so the message appears even between timer
            // ticks.
            _statusArea.Invalidate();
            _statusArea.Update();
        }

        private bool Move(Point point)
        {
            var player = _game.CurrentPlayer;

            // On success the board is repainted straight away and the move is announced.
            if (_game.Move(point, player))
            {
                _renderArea.Invalidate();
                _renderArea.Update();

                SetMessage(string.Format("{0} move ({1},{2})", player, point.X, point.Y));

                PlaySound(GameStyles.MoveSound);

                return true;
            }

            // An illegal move only plays a sound; Timer_Tick then clears the pending move.
            PlaySound(GameStyles.InvalidMoveSound);

            return false;
        }

        private Point TranslatePoint(Point point)
        {
            // Example: with 50 pixel cells a click at (123, 260) gives cell (2, 5). Pixels past
            // the last whole cell give BoardWidth or BoardHeight.
            var x = point.X / _positionSize.Width;
            var y = point.Y / _positionSize.Height;

            return new Point(x, y);
        }

        private void PlaySound(Stream stream)
        {
            // With sounds off this returns before the stream is touched.
            if (!_options.SoundsEnabled)
                return;

            _soundPlayer.Stop();
            // Rewinding lets the same stream be played again from its start after an earlier
            // playback.
            stream.Seek(0, SeekOrigin.Begin);
            _soundPlayer.Stream = stream;
            _soundPlayer.Play();
        }
    }
}
