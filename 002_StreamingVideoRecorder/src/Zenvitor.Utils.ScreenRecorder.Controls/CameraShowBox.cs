using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 画中画摄像头框：停靠在录制区域的右下角，可在区域内拖动
    /// </summary>
    public class CameraShowBox : PictureBox
    {
        private const int Spacing = 10;
        private Rectangle parentBounds = Rectangle.Empty;
        private Point mouseDownPos = Point.Empty;
        private Point mouseDownLocation = Point.Empty;
        private bool mouseIsDown;

        /// <summary>
        /// 摄像头框可以移动的范围（父控件坐标）
        /// </summary>
        public Rectangle ParentBounds
        {
            get { return parentBounds; }
            set
            {
                parentBounds = value;
                if (!parentBounds.IsEmpty)
                    Location = new Point(parentBounds.Right - Width - Spacing, parentBounds.Bottom - Height - Spacing);
            }
        }

        public CameraShowBox()
        {
            Cursor = Cursors.SizeAll;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.MouseDown += (sender, args) => OnMouseDown(TranslateArgs(sender, args));
            e.Control.MouseMove += (sender, args) => OnMouseMove(TranslateArgs(sender, args));
            e.Control.MouseUp += (sender, args) => OnMouseUp(TranslateArgs(sender, args));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            mouseIsDown = true;
            mouseDownPos = PointToScreen(e.Location);
            mouseDownLocation = Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!mouseIsDown)
                return;
            Point pos = PointToScreen(e.Location);
            Point loc = new Point(mouseDownLocation.X + pos.X - mouseDownPos.X, mouseDownLocation.Y + pos.Y - mouseDownPos.Y);
            if (!parentBounds.IsEmpty)
            {
                loc.X = Math.Max(parentBounds.Left, Math.Min(parentBounds.Right - Width, loc.X));
                loc.Y = Math.Max(parentBounds.Top, Math.Min(parentBounds.Bottom - Height, loc.Y));
            }
            Location = loc;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseIsDown = false;
        }

        private MouseEventArgs TranslateArgs(object sender, MouseEventArgs e)
        {
            Point pt = PointToClient(((Control)sender).PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
        }
    }
}
