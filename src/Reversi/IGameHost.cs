/*
 * Lets a host be told which GameScreen to show for a GameManager.
 */
namespace GameExample.Reversi
{
    public interface IGameHost
    {
        void SetScreen(GameScreen screen, GameManager game);
    }
}
