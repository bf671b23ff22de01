using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GameExample;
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
        static Control Screen(MainForm form)
        {
            return Assert.Single(form.Controls.Cast<Control>());
        }

        static Control Strip(Control play)
        {
            return play.Controls.Cast<Control>().Single(c => c.Controls.OfType<GameButton>().Any());
        }

        static Control Board(Control play)
        {
            return play.Controls.Cast<Control>().Single(c => c != Strip(play));
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static GameButton Button(Control screen, string text)
        {
            return screen.Controls.OfType<GameButton>().Single(b => b.ButtonText.Trim() == text);
        }

        static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartShowsMainMenu()
        {
            using (var form = new MainForm())
            {
                new GameManager(form);

                var screen = Assert.IsType<MainMenuControl>(Screen(form));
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
                form.Size = new Size(700, 500);

                var play = (PlayScreenControl)Screen(form);
                Assert.Equal(form.ClientSize, play.Size);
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
                new GameManager(form);
                Click(Button(Screen(form), "Play"));
                var manager = ((PlayScreenControl)Screen(form)).CurrentGame;
                var render = Field<GameRender>(manager, "_gameRender");
                var game = Field<Game>(manager, "_game");
                var hint = Button(Strip(Screen(form)), "Hint");

                Click(hint);
                var message = Field<string>(render, "_message");
                Assert.Matches(@"^Hint \(\d,\d\)$", message);
                Assert.True(game.IsMoveValid(new Point(message[6] - '0', message[8] - '0'), game.CurrentPlayer));

                RuleTests.PlayOut(game);
                Click(hint);
                Assert.Equal(message, Field<string>(render, "_message"));
            }
        }
    }
}
