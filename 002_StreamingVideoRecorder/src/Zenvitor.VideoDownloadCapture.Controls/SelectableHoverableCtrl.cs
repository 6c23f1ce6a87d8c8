using System;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 可被选中、鼠标悬停时高亮的控件（页签）
    /// </summary>
    public class SelectableHoverableCtrl : UserControl
    {
        bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnIsSelectedChanged();
                    Invalidate();
                    if (isSelected && !SuspendBeSelected)
                    {
                        BeSelected(this, EventArgs.Empty);
                    }
                }
            }
        }

        bool isHovered;
        public bool IsHovered
        {
            get { return isHovered; }
            private set
            {
                if (isHovered != value)
                {
                    isHovered = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 为true时设置IsSelected不触发BeSelected
        /// </summary>
        public bool SuspendBeSelected { get; set; }

        public event EventHandler BeSelected = delegate { };

        public SelectableHoverableCtrl()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        protected virtual void OnIsSelectedChanged()
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsHovered = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsHovered = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                IsSelected = true;
            }
        }
    }
}
