namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 主页面的文件列表
    /// </summary>
    public class DataGridViewMain : DataGridViewEx
    {
    }
}
