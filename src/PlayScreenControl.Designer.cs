using System.Windows.Forms;
namespace GameExample
{
    public partial class PlayScreenControl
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
            this.SuspendLayout();
            // 
            // PlayScreenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "PlayScreenControl";
            this.Size = new global::System.Drawing.Size(320, 244);
            this.ResumeLayout(false);
        }

        #endregion

        private RenderAreaControl _renderArea;
        private RenderAreaControl _statusArea;
    }
}
