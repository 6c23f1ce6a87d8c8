using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 菜单项：鼠标悬停（或选中时）切换背景色、文字色和图标
    /// </summary>
    public class ToolStripMenuItemEx : ToolStripMenuItem
    {
        bool isHover;

        Color hoverBackColor = Color.FromArgb(243, 247, 250);
        public Color HoverBackColor
        {
            get { return hoverBackColor; }
            set { hoverBackColor = value; UpdateState(); }
        }

        Color hoverForeColor = Color.FromArgb(99, 168, 235);
        public Color HoverForeColor
        {
            get { return hoverForeColor; }
            set { hoverForeColor = value; UpdateState(); }
        }

        Color normalBackColor = Color.White;
        public Color NormalBackColor
        {
            get { return normalBackColor; }
            set { normalBackColor = value; UpdateState(); }
        }

        Color normalForeColor = Color.FromArgb(102, 102, 102);
        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set { normalForeColor = value; UpdateState(); }
        }

        Image hoverImage;
        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; UpdateState(); }
        }

        Image normalImage;
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; UpdateState(); }
        }

        bool hoverForeColorAsChecked;
        /// <summary>
        /// 选中（Checked）时文字使用悬停颜色
        /// </summary>
        public bool HoverForeColorAsChecked
        {
            get { return hoverForeColorAsChecked; }
            set { hoverForeColorAsChecked = value; UpdateState(); }
        }

        bool hoverImageAsChecked;
        /// <summary>
        /// 选中（Checked）时使用悬停图标
        /// </summary>
        public bool HoverImageAsChecked
        {
            get { return hoverImageAsChecked; }
            set { hoverImageAsChecked = value; UpdateState(); }
        }

        public ToolStripMenuItemEx()
        {
            UpdateState();
        }

        public void SetImages(Image imgNormal, Image imgHover)
        {
            normalImage = imgNormal;
            hoverImage = imgHover;
            UpdateState();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isHover = true;
            UpdateState();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isHover = false;
            UpdateState();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateState();
        }

        void UpdateState()
        {
            BackColor = isHover ? HoverBackColor : NormalBackColor;
            ForeColor = isHover || (Checked && HoverForeColorAsChecked) ? HoverForeColor : NormalForeColor;
            if (NormalImage != null || HoverImage != null)
            {
                Image = isHover || (Checked && HoverImageAsChecked) ? HoverImage : NormalImage;
            }
        }
    }
}
