/*
 * Names three vertical placements; GameRender centers its status buttons vertically.
 */
namespace GameExample
{
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}
