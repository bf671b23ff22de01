/*
 * Stores a rectangular Reversi board as one row-major array of Position values, indexed y * width
 * + x. The constructor accepts only even dimensions of at least 4. It seeds the four centre
 * squares with the usual diagonal opening, and every other square keeps the array's default value.
 */
using System;

namespace GameExample.Reversi {
    public class Board {

        readonly int _boardWidth;
        readonly int _boardHeight;
        readonly Position[] _data;

        public Board(int size) : this(size, size) { }

        public Board(int width, int height) {

            // Odd sizes are rejected so that the board has an exact central 2x2 block; together
            // with the check against 3, the smallest accepted size is 4.
            if(width < 3 || width % 2 != 0) {
                throw new ArgumentException();
            }

            if(height < 3 || height % 2 != 0) {
                throw new ArgumentException();
            }

            this._data = CreateBoard(width, height);
            this._boardHeight = height;
            this._boardWidth = width;
        }

        static Position[] CreateBoard(int width, int height) {

            // For an 8x8 board both centres are 4, which puts PlayerTwo at indices 36 and 27 and
            // PlayerOne at indices 28 and 35.
            int widthCenter = width / 2;
            int heightCenter = height / 2;
            int numPositions = width * height;
            Position[] data = new Position[numPositions];
            
            data[heightCenter * width + widthCenter] = new Position(Player.PlayerTwo);
            data[(heightCenter - 1) * width + widthCenter] = new Position(Player.PlayerOne);
            data[heightCenter * width + (widthCenter - 1)] = new Position(Player.PlayerOne);
            data[(heightCenter - 1) * width + (widthCenter - 1)] = new Position(Player.PlayerTwo);

            return data;
        }

        public Position this[int x, int y] {
            get {
                if(x >= _boardWidth)
                    throw new ArgumentOutOfRangeException("x", "X must be greater than or equal to zero and less than the board size !");
                if(y >= _boardHeight)
                    throw new ArgumentOutOfRangeException("y", "Y must be greater than or equal to zero and less than the board size !");

                // For example, on a board 8 wide the square (3, 2) maps to index 2 * 8 + 3 = 19.
                return _data[y * _boardWidth + x];
            }
            set {
                if(x >= _boardWidth)
                    throw new ArgumentOutOfRangeException("x", "X must be greater than or equal to zero and less than the board size !");
                if(y >= _boardHeight)
                    throw new ArgumentOutOfRangeException("y", "Y must be greater than or equal to zero and less than the board size !");

                _data[y * _boardWidth + x] = value;
            }
        }

        /// <summary>
        /// Returns the backing array itself, so writing through it changes the board directly.
        /// </summary>
        public Position[] Data {
            get { return this._data; }
        }

        public int BoardWidth {
            get { return _boardWidth; }
        }

        public int BoardHeight {
            get { return _boardHeight; }
        }
    }
}
