/*
 * Drives the WinForms screens the way a user would, but without a message loop. Helpers find the
 * single screen on the form, split the play screen into its button strip and its board, press
 * buttons by calling the protected OnClick, and read private fields such as _game, _gameRender and
 * _message by reflection. Each test builds a MainForm and a GameManager, then follows menu
 * changes, layout on resize, hints, timer-driven moves and quitting. The game-over hint test
 * reuses RuleTests.PlayOut to use up every legal move.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GameExample.Reversi;
using Xunit;

namespace GameExample.Tests
{
    /// <summary>
    /// The window jobs, through a MainForm joined to a GameManager as Program.Main joins them.
    /// One class, so that they run one at a time.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// The form must hold exactly one control, the current screen; Assert.Single fails
        /// otherwise.
        /// </summary>
        static Control Screen(MainForm form)
        {
            return Assert.Single(form.Controls.Cast<Control>());
        }

        static Control Strip(Control play)
        {
            // The strip is the one child that holds GameButtons; Single fails if none or several
            // do.
            return play.Controls.Cast<Control>().Single(c => c.Controls.OfType<GameButton>().Any());
        }

        static Control Board(Control play)
        {
            // The board is the one child other than the strip, so the play screen must have
            // exactly two children.
            return play.Controls.Cast<Control>().Single(c => c != Strip(play));
        }

        static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; a renamed field makes GetField return null
            // and this call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static GameButton Button(Control screen, string text)
        {
            // Text is trimmed before comparing, and Single fails on a missing or duplicated label.
            return screen.Controls.OfType<GameButton>().Single(b => b.ButtonText.Trim() == text);
        }

        static void Click(Control control)
        {
            // Raises Click handlers directly, with no mouse or window message.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartShowsMainMenu()
        {
            using (var form = new MainForm())
            {
                // Constructing the manager alone puts the main menu on the form.
                new GameManager(form);

                var screen = Assert.IsType<MainMenuControl>(Screen(form));
                // Button throws when a label is missing, so this loop asserts that each one
                // exists.
                foreach (var text in new[] { "Reversi", "The Moor Returns", "Play", "Help", "Quit" })
                    Button(screen, text);
            }
        }

        [Fact]
        public void PlayLaysBoardAndStripInClientArea()
        {
            using (var form = new MainForm())
            {
                new GameManager(form);
                Click(Button(Screen(form), "Play"));

                var play = Assert.IsType<PlayScreenControl>(Screen(form));
                // The play screen fills the client area, the strip sits on its bottom edge, and
                // the board ends where the strip begins.
                Assert.Equal(form.ClientSize, play.Size);
                Assert.Equal(form.ClientSize.Height, Strip(play).Bottom);
                Assert.Equal(Strip(play).Top, Board(play).Bottom);
            }
        }

        [Fact]
        public void ResizeRefitsPlayScreenAndBackground()
        {
            using (var form = new MainForm())
            {
                new GameManager(form);
                Click(Button(Screen(form), "Play"));
                // Changing Size changes ClientSize, which must refit the play screen.
                form.Size = new Size(700, 500);

                var play = (PlayScreenControl)Screen(form);
                Assert.Equal(form.ClientSize, play.Size);
                // The background image is rebuilt at the new size rather than stretched.
                Assert.Equal(play.Size, play.BackgroundImage.Size);
                Assert.Equal(play.Height, Strip(play).Bottom);
                Assert.Equal(new Size(play.Width, Strip(play).Top), Board(play).Size);
            }
        }

        [Fact]
        public void HintNamesALegalMoveAndNothingOnceNoneIsLeft()
        {
            using (var form = new MainForm())
            {
                var manager = new GameManager(form);
                Click(Button(Screen(form), "Play"));
                var render = Field<GameRender>(manager, "_gameRender");
                var game = Field<Game>(manager, "_game");
                var hint = Button(Strip(Screen(form)), "Hint");

                Click(hint);
                var message = Field<string>(render, "_message");
                // Coordinates are single digits, so for "Hint (3,2)" index 6 holds '3' and index 8
                // holds '2'.
                Assert.Matches(@"^Hint \(\d,\d\)$", message);
                Assert.True(game.IsMoveValid(new Point(message[6] - '0', message[8] - '0'), game.CurrentPlayer));

                // After PlayOut no move is left, so clicking Hint leaves the previous message
                // unchanged.
                RuleTests.PlayOut(game);
                Click(hint);
                Assert.Equal(message, Field<string>(render, "_message"));
            }
        }

        [Fact]
        public void HelpAndOptionsShowTheirScreensAndBackReturnsToMenu()
        {
            using (var form = new MainForm())
            {
                var manager = new GameManager(form);
                Click(Button(Screen(form), "Help"));

                var help = Assert.IsType<HelpScreenControl>(Screen(form));
                Button(help, "Help");
                // One button carries the help text from the resources.
                Assert.Contains(help.Controls.OfType<GameButton>(), b => b.ButtonText == Properties.Resources.HelpMessage);
                Click(Button(help, "Back"));
                Assert.IsType<MainMenuControl>(Screen(form));

                // The menu has no Options button in this test, so the screen is set directly.
                manager.SetScreen(GameScreen.Options);
                Click(Button(Assert.IsType<OptionsMenuControl>(Screen(form)), "Back"));
                Assert.IsType<MainMenuControl>(Screen(form));
            }
        }

        [Fact]
        public void ClickedMoveIsPlayedOnTickAndComputerAnswers()
        {
            using (var form = new MainForm())
            {
                var manager = new GameManager(form);
                Click(Button(Screen(form), "Play"));
                var render = Field<GameRender>(manager, "_gameRender");
                var game = Field<Game>(manager, "_game");
                var human = Field<HumanPlayer>(render, "_playerOne");
                // Calls the private timer handler with a null sender, so each step runs on demand.
                Action tick = () => typeof(GameRender).GetMethod("Timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(render, new object[] { null, EventArgs.Empty });

                // (3,3) is occupied by PlayerTwo, so the tick refuses it and PlayerOne keeps the
                // turn.
                human.SetPosition(new Point(3, 3));
                tick();
                Assert.Equal(Player.PlayerTwo, game.Board[3, 3].Player);
                Assert.Equal(Player.PlayerOne, game.CurrentPlayer);

                // (3,2) flanks (3,3) against PlayerOne's disc at (3,4), flipping it.
                human.SetPosition(new Point(3, 2));
                tick();
                Assert.Equal(Player.PlayerOne, game.Board[3, 3].Player);
                Assert.Equal("PlayerOne move (3,2)", Field<string>(render, "_message"));

                // The turn is now PlayerTwo's, and this tick alone does not make the computer
                // move.
                tick();
                Assert.Equal(Player.PlayerTwo, game.CurrentPlayer);
                // After waiting past the computer's play time, the next tick plays its move and
                // hands the turn back.
                Thread.Sleep(1400);
                tick();
                Assert.Equal(Player.PlayerOne, game.CurrentPlayer);
                Assert.StartsWith("PlayerTwo move", Field<string>(render, "_message"));
            }
        }

        [Fact]
        public void QuitEndsTheGameAndPlayStartsAFreshOne()
        {
            using (var form = new MainForm())
            {
                var manager = new GameManager(form);
                Click(Button(Screen(form), "Play"));
                // Alters the board so the next test step can tell a fresh game from this one.
                Field<Game>(manager, "_game").Move(new Point(3, 2), Player.PlayerOne);

                Click(Button(Strip(Screen(form)), "Quit"));
                Assert.IsType<MainMenuControl>(Screen(form));
                // Quit returns to the menu and leaves the manager inactive.
                Assert.False(manager.Active);

                Click(Button(Screen(form), "Play"));
                // _game is read again, since Play builds a new game with two discs per side.
                var game = Field<Game>(manager, "_game");
                Assert.Equal(2, game.PlayerOnePositions.Count);
                Assert.Equal(2, game.PlayerTwoPositions.Count);
            }
        }
    }
}
