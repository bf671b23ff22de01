/*
 * Tests the Reversi rules through Game, Board and ComputerPlayer without any window. PlayOut
 * drives a game to its end by always taking the first legal move, and ScreenTests reuses it to
 * empty a game of moves. Each fact builds its own Game or Board, so no state is shared between
 * tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using GameExample.Reversi;
using Xunit;

namespace GameExample.Tests
{
    /// <summary>
    /// Rule-level facts: move legality and flipping, skipping and the leader at game end, board
    /// construction, and computer move timing.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Plays both sides by their first legal move, skipping a side with none, until the game
        /// is over; returns how many turns were skipped.
        /// </summary>
        public static int PlayOut(Game game)
        {
            int skips = 0;
            while (!game.GameOver)
            {
                // The player is captured first because both Skip and a successful Move change
                // CurrentPlayer.
                var player = game.CurrentPlayer;
                bool hasMove = game.CurrentPlayerHasMove;
                // Skip is called on every turn and must succeed exactly when the side has no move;
                // when it has one, Skip returns false and the turn stays put for the Move below.
                Assert.Equal(!hasMove, game.Skip());
                if (hasMove)
                    Assert.True(game.Move(game.CurrentPlayerMoves[0], player));
                else
                    skips++;
                // Whether by a move or a skip, the turn must pass to the other side.
                Assert.NotEqual(player, game.CurrentPlayer);
            }
            return skips;
        }

        /// <summary>
        /// Sums both sides' discs; a new game has four.
        /// </summary>
        static int Discs(Game game)
        {
            return game.PlayerOnePositions.Count + game.PlayerTwoPositions.Count;
        }

        [Fact]
        public void MoveFlipsEveryFlankedLineAndIsRefusedOtherwise()
        {
            var game = new Game(GameOptions.Default);

            Assert.False(game.Move(new Point(3, 3), Player.PlayerOne));            // occupied
            Assert.False(game.Move(new Point(0, 0), Player.PlayerOne));            // flanks nothing
            Assert.False(game.Move(game.PlayerTwoMoves[0], Player.PlayerTwo));     // not on turn
            Assert.False(game.Move(new Point(8, 3), Player.PlayerOne));            // past the edge
            // None of the refused moves placed a disc or passed the turn.
            Assert.Equal(4, Discs(game));
            Assert.Equal(Player.PlayerOne, game.CurrentPlayer);

            // (5,5) flanks (4,4) and (3,3) up to (2,2), and (4,5) up to (3,5).
            game.Board[2, 2] = new Position(Player.PlayerOne);
            game.Board[4, 5] = new Position(Player.PlayerTwo);
            game.Board[3, 5] = new Position(Player.PlayerOne);
            // One move flips along two directions at once; the anchors at (2,2) and (3,5) keep
            // their colour.
            Assert.True(game.Move(new Point(5, 5), Player.PlayerOne));

            foreach (var flipped in new[] { new Point(4, 4), new Point(3, 3), new Point(4, 5) })
                Assert.Equal(Player.PlayerOne, game.Board[flipped.X, flipped.Y].Player);
            Assert.Equal(Player.PlayerTwo, game.CurrentPlayer);
        }

        [Fact]
        public void SkipGameOverAndLeaderFollowTheMovesLeft()
        {
            var game = new Game(GameOptions.Default);
            // At the start each side has two discs, and Leader is NotSet.
            Assert.Equal(Player.NotSet, game.Leader);

            // With first-move play from the default start, at least one turn is skipped before the
            // game ends.
            Assert.True(PlayOut(game) > 0);

            Assert.Empty(game.PlayerOneMoves);
            Assert.Empty(game.PlayerTwoMoves);
            var one = game.PlayerOnePositions.Count;
            var two = game.PlayerTwoPositions.Count;
            // Once neither side can move, the side with more discs leads.
            Assert.Equal(one > two ? Player.PlayerOne : Player.PlayerTwo, game.Leader);
        }

        [Fact]
        public void BoardRefusesBadSizesAndSetsStartingDiscs()
        {
            // Sizes 7 and 2 are refused, as is the two-argument form with 5.
            Assert.Throws<ArgumentException>(() => new Board(7));
            Assert.Throws<ArgumentException>(() => new Board(2));
            Assert.Throws<ArgumentException>(() => new Board(8, 5));

            var board = new Board(8);
            // The four starting discs sit on the central diagonals, so 64 - 4 = 60 squares are
            // empty.
            Assert.Equal(Player.PlayerTwo, board[3, 3].Player);
            Assert.Equal(Player.PlayerTwo, board[4, 4].Player);
            Assert.Equal(Player.PlayerOne, board[4, 3].Player);
            Assert.Equal(Player.PlayerOne, board[3, 4].Player);
            Assert.Equal(60, board.Data.Count(p => p.Player == Player.NotSet));
        }

        [Fact]
        public void ComputerPlayerTakesFirstMoveOnceItsPlayTimeHasPassed()
        {
            var game = new Game(GameOptions.Default);
            var computer = new ComputerPlayer();

            // Right after SetTurn with a 300 ms play time, no move is offered yet.
            computer.SetTurn(Player.PlayerOne, game, TimeSpan.FromMilliseconds(300));
            Assert.False(computer.HasMove);

            // Sleeping 400 ms leaves 100 ms of margin past the play time.
            Thread.Sleep(400);
            Assert.True(computer.HasMove);
            Assert.Equal(game.PlayerOneMoves[0], computer.Move);
        }
    }
}
