using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.Utils.ScreenRecorder.Controls
{
    /// <summary>
    /// 带有普通、悬停、按下三态图片的工具栏按钮
    /// </summary>
    public class ToolStripButtonEx : ToolStripButton
    {
        private bool mouseIsOn;
        private bool mouseIsDown;

        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        /// <summary>
        /// 选中时显示悬停图片
        /// </summary>
        public bool HoverImageAsChecked { get; set; }

        public void SetImages(Image normal, Image hover, Image down)
        {
            NormalImage = normal;
            HoverImage = hover;
            DownImage = down;
            UpdateImage();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseIsOn = true;
            UpdateImage();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIsOn = mouseIsDown = false;
            UpdateImage();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mouseIsDown = e.Button == MouseButtons.Left;
            UpdateImage();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseIsDown = false;
            UpdateImage();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (HoverImageAsChecked)
                UpdateImage();
        }

        private void UpdateImage()
        {
            Image img = mouseIsDown && DownImage != null ? DownImage
                : (mouseIsOn || HoverImageAsChecked && Checked) && HoverImage != null ? HoverImage
                : NormalImage;
            if (img != null && Image != img)
                Image = img;
        }
    }
}
