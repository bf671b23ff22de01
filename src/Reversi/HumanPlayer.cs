/*
 * Player whose move is supplied from outside through SetPosition; SetTurn does nothing, and
 * HasMove stays true until Clear is called.
 */
using System.Drawing;

namespace GameExample.Reversi {
    public class HumanPlayer : IPlayer {

        Point _position;
        bool _isSet = false;

        #region IPlayer Members

        public void SetTurn(Player player, Game game) {

        }

        public void SetPosition(Point position) {
            _position = position;
            _isSet = true;
        }

        public void Clear() {
            _isSet = false;
        }

        public Point Move {
            get { return _position; }
        }

        public bool HasMove {
            get { return _isSet; }
        }

        #endregion
    }
}
