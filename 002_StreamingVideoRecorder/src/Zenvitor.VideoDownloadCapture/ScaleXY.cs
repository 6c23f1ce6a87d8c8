/*
 * Picks one of two axes, X (value 0) or Y (value 1).
 */
namespace Zenvitor.VideoDownloadCapture
{
    public enum ScaleXY
    {
        X,
        Y
    }
}
