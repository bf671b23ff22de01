/*
 * Disc owner as a byte; NotSet marks an empty square, and a tie when it is returned as leader.
 */
namespace GameExample.Reversi
{
    public enum Player : byte
    {
        NotSet = 0x0,

        PlayerOne = 0x1,

        PlayerTwo = 0x2
    }
}
