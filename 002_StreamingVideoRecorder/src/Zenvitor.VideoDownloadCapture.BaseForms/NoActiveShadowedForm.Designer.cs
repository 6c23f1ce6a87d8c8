namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    partial class NoActiveShadowedForm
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShadowedForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ShadowedForm";
            this.ResumeLayout(false);
        }
    }
}
