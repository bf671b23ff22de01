using GameExample.Reversi;
using Xunit;

namespace GameExample.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Plays both sides by their first legal move, skipping a side with none, until the game
        /// is over.
        /// </summary>
        public static void PlayOut(Game game)
        {
            while (!game.GameOver)
            {
                if (!game.Skip())
                    Assert.True(game.Move(game.CurrentPlayerMoves[0], game.CurrentPlayer));
            }
        }
    }
}
