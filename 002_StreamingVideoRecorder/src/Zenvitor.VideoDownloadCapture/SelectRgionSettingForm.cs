using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// 选择录制区域时的设置窗口（CaptureRegionProcessor 自己显示区域大小，不再显示这个窗口）
    /// </summary>
    public class SelectRgionSettingForm : Form
    {
    }
}
