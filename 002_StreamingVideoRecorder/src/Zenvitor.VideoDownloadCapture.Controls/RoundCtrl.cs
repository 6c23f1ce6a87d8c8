/*
 * A base user control that keeps a rounded-rectangle GraphicsPath in step with its size. It tracks
 * whether the pointer is over that path and whether it was pressed inside it. The path is rebuilt
 * on every size change or radius change. Moving and leaving the mouse update the hover state,
 * pressing copies hover into the pressed state, and releasing clears it. Each real state change
 * calls a virtual hook and then invalidates, so subclasses paint from MouseInRegion,
 * MouseDownRegion and OutLine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 所有的ToolboxItem应该是false
    /// </summary>
    [ToolboxItem(false)]
    public class RoundCtrl : UserControl
    {
        bool mouseInRegion;

        bool mouseDownRegion;

        GraphicsPath outLine;

        IContainer components;

        /// <summary>
        /// Changing it only triggers a repaint; this class itself never reads the value when
        /// drawing.
        /// </summary>
        bool hasBorder = true;
        /// <summary>
        /// 是否有描边
        /// </summary>
        [DefaultValue(true)]
        public bool HasBorder
        {
            get
            {
                return hasBorder;
            }
            set
            {
                if (hasBorder != value)
                {
                    hasBorder = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The default radius is 6. Negative values are rejected silently and setting the same
        /// value does nothing.
        /// </summary>
        float radius = 6;

        /// <summary>
        /// 圆角半径
        /// </summary>
        protected float Radius
        {
            get
            {
                return radius;
            }
            set
            {
                if (radius != value && value >= 0)
                {
                    radius = value;
                    // Rebuilds the path immediately but does not invalidate; the new shape shows
                    // on the next paint.
                    UpdateRegion();
                }
            }
        }

        /// <summary>
        /// 鼠标是否在圆角矩形内
        /// </summary>
        protected bool MouseInRegion
        {
            get
            {
                return mouseInRegion;
            }
            // Private so that only the mouse handlers here change the state; the hook runs before
            // the repaint request.
            private set
            {
                if (mouseInRegion != value)
                {
                    mouseInRegion = value;
                    OnMouseInRegionChanged();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 鼠标是否被按下（在圆角矩形内按下）
        /// </summary>
        protected bool MouseDownRegion
        {
            get
            {
                return mouseDownRegion;
            }
            private set
            {
                if (mouseDownRegion != value)
                {
                    mouseDownRegion = value;
                    OnMouseDownRegionChanged();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Guards the step in UpdateRegion that disposes the old path and installs the new one.
        /// </summary>
        object outLineMutex = new object();

        /// <summary>
        /// 外边框
        /// </summary>
        protected GraphicsPath OutLine
        {
            get
            {
                return outLine;
            }
        }

        public RoundCtrl()
        {
            InitializeComponent();
            this.Font = Fonts.Font12;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.UpdateRegion();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The test is against the rounded path, so the corners outside the curve count as
            // outside; a null path counts as outside.
            this.MouseInRegion = this.outLine != null && this.outLine.IsVisible(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseInRegion = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A press counts only if the pointer was already inside the path, so pressing in a
            // cut-off corner leaves this false.
            this.MouseDownRegion = MouseInRegion;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing anywhere, even outside the control, clears the pressed state.
            this.MouseDownRegion = false;
        }

        /// <summary>
        /// 由于在主动InvalidateWindow的时候可能会导致鼠标点击，且窗口仍然在鼠标位置，但是并没有产生鼠标移动消息，此时需要强行计算一次鼠标位置
        /// </summary>
        protected void UpdateMouseInRegion()
        {
            // Converts the screen cursor position to client coordinates and applies the same path
            // test as OnMouseMove.
            Point viewPoint = this.PointToClient(MousePosition);
            this.MouseInRegion = this.outLine != null && this.outLine.IsVisible(viewPoint);
        }

        protected virtual void OnMouseInRegionChanged()
        {

        }

        protected virtual void OnMouseDownRegionChanged()
        {

        }

        private void UpdateRegion()
        {
            float startX = 0;
            float startY = 0;
            // One pixel is subtracted from each dimension so that a 1-pixel stroke of the path
            // stays inside the client area.
            float width = this.Width - 1;
            float height = this.Height - 1;

            GraphicsPath path = new GraphicsPath();
            // A radius of 0 gives a plain rectangle.
            if (Radius == 0)
            {
                path.AddRectangle(new RectangleF(startX, startY, width, height));
            }
            else
            {
                // Four edges are joined by quarter arcs whose bounding boxes are 2 × Radius
                // square, going clockwise from the top. With a size of 124×34 and a radius of 6,
                // the top-right arc box starts at (111, 0).
                path.AddLine((startX + Radius), startY, startX + width - Radius * 2, startY);
                path.AddArc(startX + width - Radius * 2, startY, Radius * 2, Radius * 2, 270, 90);
                path.AddLine(startX + width, startY + Radius, startX + width, startY + height - Radius * 2);
                path.AddArc(startX + width - Radius * 2, startY + height - Radius * 2, Radius * 2, Radius * 2, 0, 90);
                path.AddLine(startX + width - Radius * 2, startY + height, startX + Radius, startY + height);
                path.AddArc(startX, startY + height - Radius * 2, Radius * 2, Radius * 2, 90, 90);
                path.AddLine(startX, startY + height - Radius * 2, startX, startY + Radius);
                path.AddArc(startX, startY, Radius * 2, Radius * 2, 180, 90);
                path.CloseFigure();
            }

            lock (outLineMutex)
            {
                // The new path is built completely before the old one is disposed and replaced.
                if (outLine != null)
                {
                    outLine.Dispose();
                }
                this.outLine = path;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.DoubleBuffered = true;
            this.Name = "RoundCtrl";
            this.Size = new System.Drawing.Size(400, 150);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
