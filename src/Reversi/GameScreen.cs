/*
 * Names the game's screens as byte values, with Unknown as zero.
 */
namespace GameExample.Reversi
{
    public enum GameScreen : byte
    {
        Unknown = 0x00,

        MainMenu = 0x01,

        Options = 0x02,

        Help = 0x03,

        Play = 0x04
    }
}
