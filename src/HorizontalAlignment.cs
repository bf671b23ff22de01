/*
 * Names three horizontal placements; GameRender gives its status buttons Left.
 */
namespace GameExample
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}
