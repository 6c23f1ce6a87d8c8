namespace Zenvitor.Utils.ScreenRecorder.Recording.Edit
{
    /// <summary>
    /// 录制时在屏幕上绘制的工具
    /// </summary>
    public enum EditMode
    {
        None,
        ShapeRectangle,
        ShapeEllipse,
        Line,
        Arrow,
        Brush,
        Highlighter,
        Text,
    }
}
