using System.Windows.Forms;
namespace GameExample
{
    public partial class OptionsMenuControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gameButtonHeader = new GameButton();
            this.gameButtonQuit = new GameButton();
            this.gameButtonHelp = new GameButton();
            this.gameButtonOptions = new GameButton();
            this.gameButtonBack = new GameButton();
            this.SuspendLayout();
            // 
            // gameButtonHeader
            // 
            this.gameButtonHeader.Anchor = AnchorStyles.Top;
            this.gameButtonHeader.ButtonText = "Options";
            this.gameButtonHeader.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonHeader.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonHeader.Location = new global::System.Drawing.Point(62, 0);
            this.gameButtonHeader.Name = "gameButtonHeader";
            this.gameButtonHeader.Size = new global::System.Drawing.Size(196, 39);
            this.gameButtonHeader.TabIndex = 9;
            // 
            // gameButtonQuit
            // 
            this.gameButtonQuit.Anchor = AnchorStyles.Top;
            this.gameButtonQuit.ButtonText = "Quit";
            this.gameButtonQuit.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonQuit.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonQuit.Location = new global::System.Drawing.Point(62, 117);
            this.gameButtonQuit.Name = "gameButtonQuit";
            this.gameButtonQuit.Size = new global::System.Drawing.Size(196, 26);
            this.gameButtonQuit.TabIndex = 5;
            // 
            // gameButtonHelp
            // 
            this.gameButtonHelp.Anchor = AnchorStyles.Top;
            this.gameButtonHelp.ButtonText = "Help";
            this.gameButtonHelp.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonHelp.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonHelp.Location = new global::System.Drawing.Point(62, 94);
            this.gameButtonHelp.Name = "gameButtonHelp";
            this.gameButtonHelp.Size = new global::System.Drawing.Size(196, 23);
            this.gameButtonHelp.TabIndex = 6;
            // 
            // gameButtonOptions
            // 
            this.gameButtonOptions.Anchor = AnchorStyles.Top;
            this.gameButtonOptions.ButtonText = "Options";
            this.gameButtonOptions.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonOptions.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonOptions.Location = new global::System.Drawing.Point(62, 70);
            this.gameButtonOptions.Name = "gameButtonOptions";
            this.gameButtonOptions.Size = new global::System.Drawing.Size(196, 24);
            this.gameButtonOptions.TabIndex = 7;
            // 
            // gameButtonBack
            // 
            this.gameButtonBack.Anchor = AnchorStyles.Top;
            this.gameButtonBack.ButtonText = "Back";
            this.gameButtonBack.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonBack.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonBack.Location = new global::System.Drawing.Point(62, 47);
            this.gameButtonBack.Name = "gameButtonBack";
            this.gameButtonBack.Size = new global::System.Drawing.Size(196, 23);
            this.gameButtonBack.TabIndex = 8;
            this.gameButtonBack.Click += new System.EventHandler(this.gameButtonBack_Click);
            // 
            // OptionsMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gameButtonHeader);
            this.Controls.Add(this.gameButtonQuit);
            this.Controls.Add(this.gameButtonHelp);
            this.Controls.Add(this.gameButtonOptions);
            this.Controls.Add(this.gameButtonBack);
            this.Name = "OptionsMenuControl";
            this.Size = new global::System.Drawing.Size(320, 244);
            this.ResumeLayout(false);
        }

        #endregion

        private GameButton gameButtonHeader;
        private GameButton gameButtonQuit;
        private GameButton gameButtonHelp;
        private GameButton gameButtonOptions;
        private GameButton gameButtonBack;
    }
}
