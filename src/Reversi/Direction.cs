namespace GameExample.Reversi
{
    /// <summary>
    /// The eight compass directions around a square on the board, four straight and four diagonal.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Up
        /// </summary>
        North,

        /// <summary>
        /// Down
        /// </summary>
        South,

        /// <summary>
        /// Right
        /// </summary>
        East,

        /// <summary>
        /// Left
        /// </summary>
        West,

        /// <summary>
        /// Up and Right
        /// </summary>
        NorthEast,

        /// <summary>
        /// Down and Right
        /// </summary>
        SouthEast,

        /// <summary>
        /// Up and Left
        /// </summary>
        NorthWest,

        /// <summary>
        /// Down and Left
        /// </summary>
        SouthWest
    }
}
