/*
 * Reversi rules engine over a Board of Position cells. Move checks a placement, walks all eight
 * directions with CheckDirection, flips each bracketed run of opponent discs through
 * UpdateDirection, then places the disc and passes the turn. TogglePlayer then rebuilds cached
 * arrays of both players' legal moves and disc positions, which the list properties, Leader and
 * GameOver read until the next turn change. Skip passes the turn without rebuilding them, since
 * the board has not changed.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;

namespace GameExample.Reversi
{
    public class Game
    {
        Board _board;
        Player _currentPlayer;
        /// <summary>
        /// These four arrays are rebuilt by every TogglePlayer call and are null until the
        /// constructor's call.
        /// </summary>
        Point[] _playerOneMoves;
        Point[] _playerTwoMoves;

        Point[] _playerOnePositions;
        Point[] _playerTwoPositions;

        public Game(GameOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");

            _board = new Board(options.BoardWidth, options.BoardHeight);

            // Also fills the move and position caches; without this call GameOver and the list
            // properties would see null arrays.
            TogglePlayer();
        }

        public Player CurrentPlayer
        {
            get { return _currentPlayer; }
        }

        public Player Leader
        {
            get
            {
                // Counts come from the cached positions, so an equal count such as 10 against 10
                // gives NotSet.
                int one = PlayerOnePositions.Count;
                int two = PlayerTwoPositions.Count;

                if (one != two)
                {
                    if (one > two) return Player.PlayerOne;
                    else return Player.PlayerTwo;
                }

                return Player.NotSet;
            }
        }

        public Board Board
        {
            get { return _board; }
        }

        public IList<Point> PlayerOneMoves
        {
            get { return _playerOneMoves; }
        }

        public IList<Point> PlayerTwoMoves
        {
            get { return _playerTwoMoves; }
        }

        public IList<Point> PlayerOnePositions
        {
            get { return _playerOnePositions; }
        }

        public IList<Point> PlayerTwoPositions
        {
            get { return _playerTwoPositions; }
        }

        public IList<Point> CurrentPlayerMoves
        {
            get
            {
                // Any value other than PlayerOne, NotSet included, gets PlayerTwo's moves.
                if (_currentPlayer == Player.PlayerOne)
                    return _playerOneMoves;
                else
                    return _playerTwoMoves;
            }
        }

        public bool GameOver
        {
            // True only when neither side has a legal move, as of the last turn change.
            get { return _playerTwoMoves.Length == 0 && _playerOneMoves.Length == 0; }
        }

        public bool CurrentPlayerHasMove
        {
            get { return CurrentPlayerMoves.Count != 0; }
        }

        /// <summary>
        /// Returns false and changes nothing when it is not this player's turn, X or Y is at or
        /// past the board size, the cell is taken, or no direction brackets an opponent run.
        /// </summary>
        public bool Move(Point position, Player player)
        {
            if (_currentPlayer != player) return false;
            if (position.X >= _board.BoardWidth || position.Y >= _board.BoardHeight) return false;
            if (_board[position.X, position.Y].Player != Player.NotSet) return false;

            bool moveRegistered = false;

            // Using |= rather than || makes every direction run, so all bracketed runs flip and
            // not just the first one found.
            moveRegistered |= UpdateDirection(position,Direction.East, player);
            moveRegistered |= UpdateDirection(position, Direction.North, player);
            moveRegistered |= UpdateDirection(position, Direction.NorthEast, player);
            moveRegistered |= UpdateDirection(position, Direction.NorthWest, player);
            moveRegistered |= UpdateDirection(position, Direction.South, player);
            moveRegistered |= UpdateDirection(position, Direction.SouthEast, player);
            moveRegistered |= UpdateDirection(position, Direction.SouthWest, player);
            moveRegistered |= UpdateDirection(position, Direction.West, player);

            if (moveRegistered)
            {
                // The flipped runs lie on separate rays from this cell, so flipping in one
                // direction never changes what a later direction finds.
                _board[position.X, position.Y] = new Position(player);
                // The turn passes and the caches are rebuilt only when something was flipped.
                TogglePlayer();
            }

            return moveRegistered;
        }
       
        public bool Skip()
        {
            // The turn passes only when the current player has no legal move; the cached lists
            // stay valid because the board is unchanged.
            if (CurrentPlayerMoves.Count == 0)
            {
                _currentPlayer = _currentPlayer == Player.PlayerOne ? Player.PlayerTwo : Player.PlayerOne;
                return true;
            }
            return false;
        }

        public bool IsMoveValid(Point position, Player player)
        {
            // Unlike Move, this checks neither the turn nor the bounds, so the position must be on
            // the board.
            if (_board[position.X, position.Y].Player != Player.NotSet) return false;

            Point endPoint;

            // The endPoint outputs are discarded, and || stops at the first direction that
            // brackets a run.
            if( CheckDirection(position, Direction.East, player, out endPoint) ||
                CheckDirection(position, Direction.North, player, out endPoint) ||
                CheckDirection(position, Direction.NorthEast, player, out endPoint) ||
                CheckDirection(position, Direction.NorthWest, player, out endPoint) ||
                CheckDirection(position, Direction.South, player, out endPoint) ||
                CheckDirection(position, Direction.SouthEast, player, out endPoint) ||
                CheckDirection(position, Direction.SouthWest, player, out endPoint) ||
                CheckDirection(position, Direction.West, player, out endPoint))
                return true;

            return false;
        }

        public IEnumerable<Point> GetMoves(Player player)
        {
            Position[] board = _board.Data;

            // Lazy: the board is read as it stands when the sequence is enumerated.
            for (int i = 0; i < board.Length; i ++)
            {
                Player test = board[i].Player;

                if (test != Player.NotSet) continue;

                // Row-major mapping: with width 8, index 19 gives Y = 2 and X = 3.
                int Y = i / _board.BoardWidth;
                int X = i - Y * _board.BoardWidth;

                if (IsMoveValid(new Point(X,Y),player))
                    yield return new Point(X,Y);
            }
        }

        public IEnumerable<Point> GetPositions(Player player)
        {
            Position[] board = _board.Data;

            for (int i = 0; i < board.Length; i++)
            {
                int Y = i / _board.BoardWidth;
                int X = i - Y * _board.BoardWidth;

                Player test = board[i].Player;

                // Passing NotSet lists the empty cells.
                if (test != player)
                    continue;

                yield return new Point(X,Y);
            }
        }


        /// <summary>
        /// Walks outward from the neighbour of point. An empty cell or the board edge ends the walk
        /// with false, and so does an own disc with no opponent disc before it. An own disc after
        /// at least one opponent disc gives true, with endPoint set to the last opponent disc.
        /// Example: from (2,3) going East over opponent discs at (3,3) and (4,3) to an own disc at
        /// (5,3), endPoint is (4,3).
        /// </summary>
        public bool CheckDirection(Point point, Direction direction, Player player,out Point endPoint)
        {
            Point offset = GetDirectionModifier(direction);

            int x = offset.X;
            int y = offset.Y;

            int testX = point.X + x;
            int testY = point.Y + y;

            Player opponent = player == Player.PlayerOne ? Player.PlayerTwo : Player.PlayerOne;
            
            Player currentPlayer;

            bool opponentFound = false;

            while (testX > -1 && testX < _board.BoardWidth && testY > -1 && testY < _board.BoardHeight)
            {
                currentPlayer = _board[testX, testY].Player;

                if (currentPlayer == Player.NotSet)
                    break;

                if (currentPlayer == opponent)
                    opponentFound = true;
                else if (currentPlayer == player)
                {
                    if (opponentFound)
                    {
                        // The -= steps back one cell from the own disc, so endPoint is the last
                        // cell to flip.
                        endPoint = new Point(testX-=x,testY -= y);
                        return true;
                    }
                    else
                    {
                        // An own disc right next to point brackets nothing.
                        endPoint = Point.Empty;
                        return false;
                    }
                }

                testX += x;
                testY += y;
            }

            endPoint = Point.Empty;
            return false;
        }

        bool UpdateDirection(Point position, Direction direction, Player player)
        {
            Point endPoint;

            // Flips the cells after position up to and including endPoint; Move sets the placed
            // disc itself.
            if (CheckDirection(position, direction, player,out endPoint))
            {
                IEnumerable<Point> points = GetPositions(position, endPoint);

                foreach (Point point in points)
                    _board[point.X, point.Y] = new Position(player, 0);

                return true;
            }

            return false;
        }

        void TogglePlayer()
        {
            // ToArray stores the results, so later reads do not scan the board again.
            _currentPlayer = _currentPlayer == Player.PlayerOne ? Player.PlayerTwo : Player.PlayerOne;
            _playerOneMoves = GetMoves(Player.PlayerOne).ToArray();
            _playerTwoMoves = GetMoves(Player.PlayerTwo).ToArray();
            _playerOnePositions = GetPositions(Player.PlayerOne).ToArray();
            _playerTwoPositions = GetPositions(Player.PlayerTwo).ToArray();
        }

        /// <summary>
        /// Yields each cell after start up to and including end, stepping by the sign of the
        /// difference on each axis: (2,3) to (4,3) yields (3,3) and (4,3). The two points must
        /// share a row, column or diagonal, or the loop never reaches end; if they are equal, start
        /// alone is yielded.
        /// </summary>
        static IEnumerable<Point> GetPositions(Point start,Point end)
        {
            Point difference = GetDirectionModifier(start, end);

            int dx = difference.X;
            int dy = difference.Y;

            int x = start.X;
            int y = start.Y;

            do
            {
                x += dx;
                y += dy;
                yield return new Point(x,y);
            }
            while(x != end.X || y != end.Y);
        }

        static Point GetDirectionModifier(Direction direction)
        {
            int x, y;

            // Y grows southward, so North is y - 1; an unknown value gives (0, 0).
            switch (direction)
            {
                case Direction.East:
                    x = 1;
                    y = 0;
                    break;
                case Direction.North:
                    y = -1;
                    x = 0;
                    break;
                case Direction.NorthEast:
                    y = -1;
                    x = 1;
                    break;
                case Direction.NorthWest:
                    y = -1;
                    x = -1;
                    break;
                case Direction.South:
                    y = 1;
                    x = 0;
                    break;
                case Direction.SouthEast:
                    y = 1;
                    x = 1;
                    break;
                case Direction.SouthWest:
                    y = 1;
                    x = -1;
                    break;
                case Direction.West:
                    y = 0;
                    x = -1;
                    break;
                default:
                    x = 0;
                    y = 0;
                    break;
            }

            return new Point(x, y);
        }

        static Point GetDirectionModifier(Point start, Point end)
        {
            // Gives the sign of end minus start on each axis: (5,1) to (2,4) gives (-1, 1).
            return new Point(start.X > end.X ? -1 : end.X > start.X ? 1 : 0, start.Y > end.Y ? -1 : end.Y > start.Y ? 1 : 0);
        }
    }
}
