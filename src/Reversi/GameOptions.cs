/*
 * Settings for a new game: board size, sound, and whether each side is played by a person or the
 * computer.
 */
namespace GameExample.Reversi
{
    public class GameOptions
    {
        public int BoardWidth { get; set; }
        public int BoardHeight { get; set; }
        public bool SoundsEnabled { get; set; }
        public PlayerType PlayerOne { get; set; }
        public PlayerType PlayerTwo { get; set; }

        public static GameOptions Default
        {
            // Builds a fresh instance on each read, so changing one copy leaves later defaults
            // alone: an 8x8 board with a person against the computer.
            get
            {
                return new GameOptions
                {
                    BoardHeight = 8,
                    BoardWidth = 8,
                    SoundsEnabled = true,
                    PlayerOne = PlayerType.Person,
                    PlayerTwo = PlayerType.Computer
                };
            }
        }
    }
}
