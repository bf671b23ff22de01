using System;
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

                var screen = Assert.IsType<MainMenuControl>(Assert.Single(form.Controls.Cast<Control>()));
                foreach (var text in new[] { "Reversi", "The Moor Returns", "Play", "Help", "Quit" })
                    Button(screen, text);
            }
        }
    }
}
