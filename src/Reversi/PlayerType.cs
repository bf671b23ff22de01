/*
 * Decides whether GameRender builds a HumanPlayer or a ComputerPlayer for each seat.
 */
namespace GameExample.Reversi
{
    public enum PlayerType
    {
        Computer,
        Person
    }
}
