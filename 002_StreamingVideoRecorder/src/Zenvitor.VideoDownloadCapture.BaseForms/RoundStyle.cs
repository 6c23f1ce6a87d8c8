/*
 * Lists eight rounding choices: none, every side, one side, or one bottom corner.
 */
namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    public enum RoundStyle
    {
        /// <summary>
        /// Being first, None is 0, the default for unset fields.
        /// </summary>
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
