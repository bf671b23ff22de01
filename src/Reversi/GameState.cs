/*
 * Pairs a Board with the player whose turn it is; Create builds a width-by-height board and starts
 * with PlayerOne.
 */
namespace GameExample.Reversi {
    public class GameState {

        public static GameState Create(int width, int height) {
            return new GameState() {
                BoardData = new Board(width, height),
                CurrentPlayer = Player.PlayerOne
            };
        }

        public Board BoardData { get; set; }
        public Player CurrentPlayer { get; set; }
    }
}
