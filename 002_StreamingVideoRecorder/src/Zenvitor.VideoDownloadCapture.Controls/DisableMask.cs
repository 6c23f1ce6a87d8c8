using System.Drawing;
using System.Drawing.Imaging;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 控件禁用时的遮罩：半透明白色画刷，以及灰度半透明的图片属性
    /// </summary>
    public static class DisableMask
    {
        public static readonly Brush DisabledMaskBrush = new SolidBrush(Color.FromArgb(128, Color.White));

        public static readonly ImageAttributes DisabledImgAttr = CreateDisabledImgAttr();

        static ImageAttributes CreateDisabledImgAttr()
        {
            var attr = new ImageAttributes();
            attr.SetColorMatrix(new ColorMatrix(new float[][]
            {
                new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                new float[] { 0, 0, 0, 0.5f, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            }));
            return attr;
        }
    }
}
