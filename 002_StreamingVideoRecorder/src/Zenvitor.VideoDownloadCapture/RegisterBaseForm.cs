/*
 * Base popup form that paints a light header band with an icon at its left. The constructor runs
 * the designer setup first and then overrides header height and title offset with DPI-scaled
 * values. OnLoad pushes the client area below that header, and OnPaint draws the icon vertically
 * centered inside it.
 */
using Zenvitor.Utils.VideoGrabber.SpbControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    public class RegisterBaseForm : PopupFrameForm
    {
        #region define value
        /// <summary>
        /// Static, so it is scaled once and shared by every instance.
        /// </summary>
        private static readonly Size formIconSize = DpiHelper.GetScaledSize(20, 20);

        private static readonly Brush winHeaderBrush = new SolidBrush(Color.FromArgb(239, 246, 252));

        protected override Brush WinHeaderBrush => winHeaderBrush;
        #endregion

        #region constructor
        public RegisterBaseForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets the unscaled 42 that this replaces.
            HeaderHeight = DpiHelper.GetScaledValue(42, ScaleXY.Y);
            TitleLeftSpacing = DpiHelper.GetScaledValue(44, ScaleXY.X);
        }
        #endregion

        #region override functions
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Redone here because the designer padding still uses the unscaled 42, while child
            // controls must start below the scaled header.
            this.Padding = new Padding(0, HeaderHeight, 0, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawIcon(e.Graphics);
        }
        #endregion

        #region private function
        private void DrawIcon(Graphics graphics)
        {
            var imageLeft = DpiHelper.GetScaledValue(14, ScaleXY.X);
            // Centers the icon: with a header of 42 and an icon of 20, the top is (42 - 20) / 2 =
            // 11.
            graphics.DrawImage(ResMgr.Table.HeaderIcon, imageLeft, (HeaderHeight - formIconSize.Height) / 2, formIconSize.Width, formIconSize.Height);
        }
        #endregion

        #region system functions
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RegisterBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(482, 344);
            this.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.HeaderHeight = 42;
            this.Name = "RegisterBaseForm";
            this.Padding = new System.Windows.Forms.Padding(0, 42, 0, 0);
            this.ShowHeader = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegisterBaseForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
