using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 主窗口的页面，主窗口在载入、显示、关闭时通知各页面
    /// </summary>
    public class MainTabPage : UserControl
    {
        public virtual void OnFormLoad()
        {
        }

        public virtual void OnFormShown()
        {
        }

        public virtual void OnFormClosing()
        {
        }

        public virtual void OnFormClosed()
        {
        }
    }
}
