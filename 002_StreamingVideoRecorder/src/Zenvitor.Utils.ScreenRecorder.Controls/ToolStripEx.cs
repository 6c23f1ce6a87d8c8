using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 录制窗口使用的工具栏
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
    }
}
