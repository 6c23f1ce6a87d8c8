using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 只能选择的下拉框，外加圆角边框
    /// </summary>
    public class RoundDropDownList : RoundCtrl
    {
        readonly ComboBox comboBox = new ComboBox();

        public ComboBox ComboBox
        {
            get { return comboBox; }
        }

        public RoundDropDownList()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.FlatStyle = FlatStyle.Flat;
            comboBox.BackColor = Color.White;
            comboBox.ForeColor = Color.FromArgb(85, 102, 118);
            this.Controls.Add(comboBox);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int margin = DpiHelper.GetScaledValue(2, ScaleXY.X);
            comboBox.SetBounds(margin, (Height - comboBox.Height) / 2, Width - margin * 2, comboBox.Height);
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
            using (Pen pen = new Pen(Enabled && MouseInRegion ? ResMgr.Table.MainThemeColor : Color.FromArgb(214, 221, 229)))
            {
                e.Graphics.DrawPath(pen, OutLine);
            }
        }
    }
}
