/*
 * Declares an internal class with no members.
 */
namespace GameExample.Reversi
{
    class Randomizer
    {
    }
}
