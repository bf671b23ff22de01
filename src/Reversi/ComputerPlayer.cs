/*
 * Computer opponent that takes the first move the game offers and holds it back until a minimum
 * thinking time has passed since SetTurn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GameExample.Reversi {
    public class ComputerPlayer : IPlayer {

        static readonly TimeSpan _defaultPlayTime = TimeSpan.FromSeconds(1.25);

        TimeSpan _minPlayTime;
        Point _position;
        bool _hasPosition;
        DateTime _startTime;

        #region IPlayer Members

        public void SetTurn(Player player, Game game) {
            SetTurn(player, game, _defaultPlayTime);
        }

        public void SetTurn(Player player, Game game, TimeSpan playTime) {
            _minPlayTime = playTime;
            _startTime = DateTime.Now;

            // Only the first entry from GetMoves is used; when there are no moves, HasMove stays
            // false and Move keeps its previous value.
            IEnumerator<Point> moves = game.GetMoves(player).GetEnumerator();
            if(moves.MoveNext()) {
                _position = moves.Current;
                _hasPosition = true;
            } else {
                _hasPosition = false;
            }
        }

        public void Clear() {
            _hasPosition = false;
        }

        public Point Move {
            get { return _position; }
        }

        public bool HasMove {
            // With the default 1.25 s, a SetTurn at time t reports a move only after t + 1.25 s.
            get { return _hasPosition && DateTime.Now > _startTime + _minPlayTime; }
        }

        #endregion
    }
}
