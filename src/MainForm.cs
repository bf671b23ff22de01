/*
 * Shows one game screen at a time and paints a background image behind it. SetScreen builds the
 * control for the requested screen, gives it the game and replaces whatever child was there
 * before. Whenever the size actually changes, OnResize has GameStyles regenerate the background
 * and passes it to that child. The background field starts as the raw resource and becomes the
 * resized image from GameStyles on the first resize that changes the size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GameExample.Properties;
using GameExample.Reversi;

namespace GameExample {
    public class MainForm : Form, IGameHost, IHaveBackground {
        private System.ComponentModel.IContainer components;

        private MainMenu mainMenu1;

        #region Дизайнер

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.mainMenu1 = new MainMenu();
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(527, 363);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "Reversi";
            this.ResumeLayout(false);

        }
        #endregion

        Image _backgroundImage = null;
        /// <summary>
        /// This is the last size OnResize saw; it starts as an empty size, so the first resize to
        /// any non-zero size refreshes the background.
        /// </summary>
        Size _size;

        public MainForm() {
            InitializeComponent();
            _backgroundImage = Resources.CloudBase;
            GameStyles.SetBounds(this.Size);
        }

        protected override void OnPaint(PaintEventArgs e) {
            // if background image is not set, it is transparent
            if(_backgroundImage != null) {
                // The image is drawn at the origin before base.OnPaint so that Paint handlers draw
                // on top of it.
                e.Graphics.DrawImage(_backgroundImage, 0, 0);
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            if(_size != this.Size) {
                GameStyles.SetBounds(this.Size);
                _backgroundImage = GameStyles.BackgroundImage;

                if(Controls.Count > 0) {
                    GameScreenControl gsc = this.Controls[0] as GameScreenControl;
                    gsc.Width = this.Width;
                    gsc.Height = this.Height;
                    gsc.BackgroundImage = _backgroundImage;
                    // Reset runs before the forced repaint, and Update makes that repaint happen
                    // immediately instead of waiting for the message queue.
                    gsc.Reset();
                    gsc.Invalidate();
                    gsc.Update();
                }
            }

            _size = this.Size;
        }

        public void SetScreen(GameScreen screen, GameManager game) {
            GameScreenControl screenPart = null;
            switch(screen) {
                case GameScreen.Help:
                    screenPart = new HelpScreenControl();
                    break;
                case GameScreen.Options:
                    screenPart = new OptionsMenuControl();
                    break;
                case GameScreen.Play:
                    screenPart = new PlayScreenControl();
                    break;
                case GameScreen.MainMenu:
                // Unknown, and any other value not listed, falls back to the main menu.
                default:
                    screenPart = new MainMenuControl();
                    break;
            }
            screenPart.CurrentGame = game;
            screenPart.Location = new Point(0, 0);
            screenPart.Width = this.ClientSize.Width;
            screenPart.Height = this.ClientSize.Height;
            screenPart.Dock = DockStyle.Fill;
            screenPart.Reset();
            // Disposing the old screen first, which also removes it, keeps a single child, which
            // OnResize reads as Controls[0].
            while(this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.Controls.Add(screenPart);
        }

        public System.Drawing.Image BackgroundImage {
            get {
                return _backgroundImage;
            }
            set {
                // The setter stores the result of ImageUtil.ResizeImage for the form's outer Size,
                // not for its ClientSize.
                _backgroundImage = ImageUtil.ResizeImage(value, this.Size);
            }
        }
    }
}
