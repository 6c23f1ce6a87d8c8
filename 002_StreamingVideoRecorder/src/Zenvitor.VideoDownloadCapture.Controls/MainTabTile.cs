using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    /// <summary>
    /// 主窗口标题栏上的页面按钮：上图下文字，选中时底部有一条线
    /// </summary>
    public class MainTabTile : SelectableHoverableCtrl
    {
        static readonly Size imageSize = DpiHelper.GetScaledSize(48, 48);
        static readonly StringFormat textFmt = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

        string title = "";
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    Invalidate();
                }
            }
        }

        public Image ImageNormal { get; set; }
        public Image ImageHover { get; set; }
        public Image ImageSelected { get; set; }

        public void SetImages(Image imgNormal, Image imgHover, Image imgSelected)
        {
            ImageNormal = imgNormal;
            ImageHover = imgHover;
            ImageSelected = imgSelected;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int top = DpiHelper.GetScaledValue(12, ScaleXY.Y);
            var img = IsSelected ? ImageSelected : (IsHovered ? ImageHover : ImageNormal);
            if (img != null)
            {
                e.Graphics.DrawImage(img, new Rectangle((Width - imageSize.Width) / 2, top, imageSize.Width, imageSize.Height));
            }

            int textTop = top + imageSize.Height;
            int lineHeight = DpiHelper.GetScaledValue(3, ScaleXY.Y);
            using (Brush textBrush = new SolidBrush(IsHovered && !IsSelected ? ResMgr.Table.MainTileHoverTextColor : ResMgr.Table.MainTileNormalTextColor))
            {
                e.Graphics.DrawString(Title, Fonts.Font12, textBrush, new RectangleF(0, textTop, Width, Height - textTop - lineHeight), textFmt);
            }

            if (IsSelected)
            {
                using (Brush lineBrush = new SolidBrush(ResMgr.Table.MainTileColor))
                {
                    e.Graphics.FillRectangle(lineBrush, 0, Height - lineHeight, Width, lineHeight);
                }
            }
        }
    }
}
