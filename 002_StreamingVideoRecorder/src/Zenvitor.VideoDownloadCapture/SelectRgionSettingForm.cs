using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;

namespace Zenvitor.VideoDownloadCapture
{
    /// <summary>
    /// 选择录制区域时跟随选框的小提示窗：显示选框大小（Text，如 "640 x 480"）和操作提示
    /// </summary>
    public class SelectRgionSettingForm : Form
    {
        private Label lblSize;
        private Label lblTip;

        public SelectRgionSettingForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = ResMgr.Table.MainThemeColor;
            this.ForeColor = Color.White;
            this.Font = Fonts.Font12;
            this.Padding = new Padding(6);
            this.lblTip = new Label() { AutoSize = true, Dock = DockStyle.Top, Text = Lang.Get("rec_select_region_tip") };
            this.lblSize = new Label() { AutoSize = true, Dock = DockStyle.Top, Font = Fonts.Font12Bold };
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblSize);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.lblSize.Text = this.Text;
        }
    }
}
