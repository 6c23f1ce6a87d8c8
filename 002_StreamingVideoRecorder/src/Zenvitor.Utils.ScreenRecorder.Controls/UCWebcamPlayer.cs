using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 摄像头预览：WebCamDevice 把画面设为背景图（按比例缩放）
    /// </summary>
    public class UCWebcamPlayer : UserControl
    {
        private bool transparent;

        public UCWebcamPlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 没有画面时透出父控件的背景
        /// </summary>
        public bool Transparent
        {
            get { return transparent; }
            set
            {
                transparent = value;
                BackColor = transparent ? Color.Transparent : Color.Black;
            }
        }
    }
}
