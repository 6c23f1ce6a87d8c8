namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 勾选列（DataGridViewWithCustomSelect的CheckColumnIndex列）
    /// </summary>
    public class DataGridViewCustomCheckColumn : DataGridViewSelectStatusColumn
    {
    }
}
