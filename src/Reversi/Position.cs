/*
 * One board cell packed into a byte, with the Player in the low two bits and render data in the
 * upper six.
 */
namespace GameExample.Reversi
{
    public struct Position
    {
        readonly byte _data;

        public Position(byte data)
        {
            _data = data;
        }

        public Position(Player player)
            : this((byte)player)
        {
        }

        /// <summary>
        /// Render data 3 shifts to 12 and is combined with the player bits by OR; render data above
        /// 63 loses its high bits in the byte cast.
        /// </summary>
        public Position(Player player, byte renderData)
            : this((byte)((byte)player | (renderData << 2)))
        {
        }

        public static Position Empty
        {
            get { return new Position(); }
        }

        public Player Player
        {
            get { return (Player)(_data & 0x3); }
        }

        public byte RenderData
        {
            get { return (byte)(_data >> 2); }
        }
    }
}
