using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// Status bar of the Convert tab: counts of the listed, running, finished and failed files.
    /// </summary>
    public class ConvertStatusBar : UserControl
    {
        private Label lblStatus;

        public ConvertStatusBar()
        {
            lblStatus = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(DpiHelper.GetScaledValue(12, ScaleXY.X), 0, 0, 0),
            };
            Controls.Add(lblStatus);
        }

        public void UpdateStatus(int total, int converting, int finished, int failed)
        {
            lblStatus.Text = string.Format("{0}: {1}    {2}: {3}    {4}: {5}    {6}: {7}",
                Lang.Get("total"), total, Lang.Get("converting"), converting,
                Lang.Get("completed"), finished, Lang.Get("failed"), failed);
        }

        public void Clear()
        {
            lblStatus.Text = "";
        }
    }
}
