using System.Windows.Forms;
namespace GameExample
{
    public partial class HelpScreenControl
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
            this.gameButtonHelpMessage = new GameButton();
            this.gameButtonBack = new GameButton();
            this.SuspendLayout();
            // 
            // gameButtonHeader
            // 
            this.gameButtonHeader.Anchor = AnchorStyles.Top;
            this.gameButtonHeader.ButtonText = "Help";
            this.gameButtonHeader.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonHeader.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonHeader.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonHeader.Location = new global::System.Drawing.Point(62, 0);
            this.gameButtonHeader.Name = "gameButtonHeader";
            this.gameButtonHeader.Size = new global::System.Drawing.Size(196, 25);
            this.gameButtonHeader.TabIndex = 9;
            this.gameButtonHeader.VerticalAlignment = VerticalAlignment.Top;
            // 
            // gameButtonHelpMessage
            // 
            this.gameButtonHelpMessage.Anchor = AnchorStyles.Top;
            this.gameButtonHelpMessage.ButtonText = "";
            this.gameButtonHelpMessage.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonHelpMessage.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonHelpMessage.HorizontalAlignment = HorizontalAlignment.Left;
            this.gameButtonHelpMessage.Location = new global::System.Drawing.Point(62, 62);
            this.gameButtonHelpMessage.Name = "gameButtonHelpMessage";
            this.gameButtonHelpMessage.Size = new global::System.Drawing.Size(196, 128);
            this.gameButtonHelpMessage.TabIndex = 7;
            this.gameButtonHelpMessage.VerticalAlignment = VerticalAlignment.Top;
            // 
            // gameButtonBack
            // 
            this.gameButtonBack.Anchor = AnchorStyles.Top;
            this.gameButtonBack.ButtonText = "Back";
            this.gameButtonBack.ColorOff = global::System.Drawing.Color.Empty;
            this.gameButtonBack.ColorOn = global::System.Drawing.Color.Empty;
            this.gameButtonBack.HorizontalAlignment = HorizontalAlignment.Center;
            this.gameButtonBack.Location = new global::System.Drawing.Point(62, 29);
            this.gameButtonBack.Name = "gameButtonBack";
            this.gameButtonBack.Size = new global::System.Drawing.Size(196, 23);
            this.gameButtonBack.TabIndex = 8;
            this.gameButtonBack.VerticalAlignment = VerticalAlignment.Top;
            this.gameButtonBack.Click += new System.EventHandler(this.gameButtonBack_Click);
            // 
            // HelpScreenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gameButtonHeader);
            this.Controls.Add(this.gameButtonHelpMessage);
            this.Controls.Add(this.gameButtonBack);
            this.Name = "HelpScreenControl";
            this.Size = new global::System.Drawing.Size(320, 244);
            this.ResumeLayout(false);
        }

        #endregion

        private GameButton gameButtonHeader;
        private GameButton gameButtonHelpMessage;
        private GameButton gameButtonBack;
    }
}
