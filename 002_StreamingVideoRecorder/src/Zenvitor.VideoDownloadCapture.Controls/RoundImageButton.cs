using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 只有图标（居中）的圆角按钮，带提示文字
    /// </summary>
    public class RoundImageButton : RoundButton
    {
        readonly ToolTip toolTip = new ToolTip();

        public void SetToolTipText(string text)
        {
            toolTip.SetToolTip(this, text ?? "");
        }

        protected override void DrawImage(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(TextStr))
            {
                base.DrawImage(graphics);
                return;
            }
            if (Image != null && ImageSize.Width > 0 && ImageSize.Height > 0)
            {
                graphics.DrawImage(Image, new Rectangle((Width - ImageSize.Width) / 2, (Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
