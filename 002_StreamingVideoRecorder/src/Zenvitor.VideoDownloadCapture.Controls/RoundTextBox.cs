using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 圆角边框的单行文本框
    /// </summary>
    public class RoundTextBox : RoundCtrl
    {
        static readonly Color borderColor = Color.FromArgb(214, 221, 229);

        readonly TextBox textBox = new TextBox();

        public TextBox TextBox
        {
            get { return textBox; }
        }

        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set
            {
                textBox.ReadOnly = value;
                textBox.BackColor = Color.White;
            }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public RoundTextBox()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            int hPadding = DpiHelper.GetScaledValue(8, ScaleXY.X);
            this.Padding = new Padding(hPadding, 0, hPadding, 0);
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = Color.White;
            textBox.ForeColor = Color.FromArgb(85, 102, 118);
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.GotFocus += (s, e) => Invalidate();
            textBox.LostFocus += (s, e) => Invalidate();
            this.Controls.Add(textBox);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            textBox.SetBounds(Padding.Left, (Height - textBox.Height) / 2, Width - Padding.Horizontal, textBox.Height);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            textBox.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (OutLine == null)
            {
                return;
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPath(Brushes.White, OutLine);
            using (Pen pen = new Pen(textBox.Focused || MouseInRegion ? ResMgr.Table.MainThemeColor : borderColor))
            {
                e.Graphics.DrawPath(pen, OutLine);
            }
        }
    }
}
