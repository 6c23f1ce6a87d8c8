/*
 * A Panel switched to user painting with double buffering and no separate background erase, which
 * cuts flicker on repaint. The components container is created empty in InitializeComponent and
 * disposed with the panel.
 */
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    public class PanelEx : System.Windows.Forms.Panel
    {
        public PanelEx()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // Prevents erase background.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); // Enables double-buffer.
            // Applies the new styles to a window handle that may already exist.
            this.UpdateStyles();
        }

        #region Designer Code

        System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
