/*
 * GameRender polls this: SetTurn starts a turn, HasMove and Move report the choice, and Clear
 * drops it.
 */
using System.Drawing;

namespace GameExample.Reversi
{
    public interface IPlayer
    {
        void Clear();

        void SetTurn(Player player, Game game);

        Point Move { get; }

        bool HasMove { get; }
    }
}
