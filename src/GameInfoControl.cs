/*
 * Control derived from TransparentControl that draws nothing of its own; InitializeComponent
 * creates a components container, and Dispose releases it only when disposing is true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GameExample {
    public class GameInfoControl : TransparentControl {

        #region Дизайнер

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        public GameInfoControl() {
            InitializeComponent();
        }
    }
}
