/*
 * Main menu screen with five designer-placed GameButtons. Three of them share one click handler,
 * which either asks the current game to show another screen or exits the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GameExample.Reversi;

namespace GameExample {
    public class MainMenuControl : GameScreenControl {

        #region Дизайнер

        private System.ComponentModel.IContainer components;

        private GameButton gameButtonPlay;
        private GameButton gameButtonHelp;
        private GameButton gameButtonQuit;
        private GameButton gameButtonHeader;
        private GameButton gameButtonSubHeader;

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.gameButtonQuit = new GameExample.GameButton();
            this.gameButtonHelp = new GameExample.GameButton();
            this.gameButtonPlay = new GameExample.GameButton();
            this.gameButtonHeader = new GameExample.GameButton();
            this.gameButtonSubHeader = new GameExample.GameButton();
            this.SuspendLayout();
            // 
            // gameButtonQuit
            // 
            this.gameButtonQuit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gameButtonQuit.ButtonText = "Quit";
            this.gameButtonQuit.ColorOff = System.Drawing.Color.Empty;
            this.gameButtonQuit.ColorOn = System.Drawing.Color.Empty;
            this.gameButtonQuit.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonQuit.Location = new System.Drawing.Point(61, 102);
            this.gameButtonQuit.Name = "gameButtonQuit";
            this.gameButtonQuit.Size = new System.Drawing.Size(196, 26);
            this.gameButtonQuit.TabIndex = 0;
            this.gameButtonQuit.VerticalAlignment = VerticalAlignment.Top;
            this.gameButtonQuit.Click += new System.EventHandler(this.GameButton_Click);
            // 
            // gameButtonHelp
            // 
            this.gameButtonHelp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gameButtonHelp.ButtonText = "Help";
            this.gameButtonHelp.ColorOff = System.Drawing.Color.Empty;
            this.gameButtonHelp.ColorOn = System.Drawing.Color.Empty;
            this.gameButtonHelp.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonHelp.Location = new System.Drawing.Point(62, 79);
            this.gameButtonHelp.Name = "gameButtonHelp";
            this.gameButtonHelp.Size = new System.Drawing.Size(196, 23);
            this.gameButtonHelp.TabIndex = 1;
            this.gameButtonHelp.VerticalAlignment = VerticalAlignment.Top;
            this.gameButtonHelp.Click += new System.EventHandler(this.GameButton_Click);
            // 
            // gameButtonPlay
            // 
            this.gameButtonPlay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gameButtonPlay.ButtonText = "Play";
            this.gameButtonPlay.ColorOff = System.Drawing.Color.Empty;
            this.gameButtonPlay.ColorOn = System.Drawing.Color.Empty;
            this.gameButtonPlay.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonPlay.Location = new System.Drawing.Point(62, 56);
            this.gameButtonPlay.Name = "gameButtonPlay";
            this.gameButtonPlay.Size = new System.Drawing.Size(196, 23);
            this.gameButtonPlay.TabIndex = 3;
            this.gameButtonPlay.VerticalAlignment = VerticalAlignment.Top;
            this.gameButtonPlay.Click += new System.EventHandler(this.GameButton_Click);
            // 
            // gameButtonHeader
            // 
            this.gameButtonHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gameButtonHeader.ButtonText = "Reversi";
            this.gameButtonHeader.ColorOff = System.Drawing.Color.Empty;
            this.gameButtonHeader.ColorOn = System.Drawing.Color.Empty;
            this.gameButtonHeader.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonHeader.Location = new System.Drawing.Point(62, 0);
            this.gameButtonHeader.Name = "gameButtonHeader";
            this.gameButtonHeader.Size = new System.Drawing.Size(196, 27);
            this.gameButtonHeader.TabIndex = 4;
            this.gameButtonHeader.VerticalAlignment = VerticalAlignment.Top;
            // 
            // gameButtonSubHeader
            // 
            this.gameButtonSubHeader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gameButtonSubHeader.ButtonText = "The Moor Returns";
            this.gameButtonSubHeader.ColorOff = System.Drawing.Color.Empty;
            this.gameButtonSubHeader.ColorOn = System.Drawing.Color.Empty;
            this.gameButtonSubHeader.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonSubHeader.Location = new System.Drawing.Point(62, 27);
            this.gameButtonSubHeader.Name = "gameButtonSubHeader";
            this.gameButtonSubHeader.Size = new System.Drawing.Size(196, 17);
            this.gameButtonSubHeader.TabIndex = 5;
            this.gameButtonSubHeader.VerticalAlignment = VerticalAlignment.Top;
            // 
            // MainMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gameButtonSubHeader);
            this.Controls.Add(this.gameButtonHeader);
            this.Controls.Add(this.gameButtonQuit);
            this.Controls.Add(this.gameButtonHelp);
            this.Controls.Add(this.gameButtonPlay);
            this.Name = "MainMenuControl";
            this.Size = new System.Drawing.Size(320, 244);
            this.ResumeLayout(false);

        }
        #endregion

        public MainMenuControl() {
            InitializeComponent();
            // The fonts are assigned after InitializeComponent and are the shared GameStyles
            // instances, so this control must not dispose them.
            gameButtonHeader.Font = GameStyles.HeaderFont;
            gameButtonHelp.Font = GameStyles.ButtonFont;
            gameButtonPlay.Font = GameStyles.ButtonFont;
            gameButtonQuit.Font = GameStyles.ButtonFont;
            gameButtonSubHeader.Font = GameStyles.SubHeaderFont;
        }

        private void GameButton_Click(object sender, EventArgs e) {
            // Quit leaves screen as Unknown, so no screen change is requested after
            // Application.Exit; the header and subheader have no Click handler and act only as
            // labels.
            GameScreen screen = GameScreen.Unknown;
            if(sender == gameButtonHelp) {
                screen = GameScreen.Help;
            } else if(sender == gameButtonPlay) {
                screen = GameScreen.Play;
            } else if(sender == gameButtonQuit) {
                Application.Exit();
            }

            if(screen != GameScreen.Unknown) {
                CurrentGame.SetScreen(screen);
            }
        }

        

    }
}
