/*
 * Paints tool strips and their drop-down menus in a flat style. It builds on the professional
 * renderer and uses a nested color table that makes the image margin and the drop-down background
 * white, and uses one light blue for the menu border and for selected-button fills. Borders are
 * drawn only around drop-downs. Vertical separators are styled by the owner strip's string Tag
 * ("oper" or "cfg"), and every other separator goes to the base renderer. Check marks and button
 * backgrounds are suppressed by empty overrides.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
    class RecCtrlEditToolStripRender : ToolStripProfessionalRenderer
    {
        Pen menuBorderPen;
        Pen seperatorPenOper = new Pen(Color.FromArgb(221, 232, 237));
        Pen seperatorPenCfg = new Pen(Color.FromArgb(51, 139, 190));
        Brush checkedOperButtonBkgBrush = new SolidBrush(Color.FromArgb(57, 155, 212));
        Brush checkedCfgButtonBkgBrush = new SolidBrush(Color.FromArgb(56, 131, 179));

        public RecCtrlEditToolStripRender()
            : base(new RecCtrlEditToolStripColors())
        {
            // The base constructor has already installed the nested color table, so
            // ColorTable.MenuBorder here returns that table's light blue, not the system default.
            this.menuBorderPen = new Pen(this.ColorTable.MenuBorder);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Only drop-downs get a border; the top-level strip is drawn with no border at all,
            // because the base method is never called.
            if (e.ToolStrip is ToolStripDropDown)
            {//菜单边框
                if (this.menuBorderPen != null)
                {
                    // Width and height are reduced by 1 because DrawRectangle with a 1-pixel pen
                    // covers Width+1 pixels, so the stroke stays inside the affected bounds.
                    e.Graphics.DrawRectangle(this.menuBorderPen, e.AffectedBounds.Left, e.AffectedBounds.Top, e.AffectedBounds.Width - 1, e.AffectedBounds.Height - 1);
                }
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Horizontal separators, separators without an owner, and owners whose Tag is null,
            // empty, not a string or an unknown value all fall through to the base rendering
            // below.
            if (e.Vertical)
            {
                if (e.Item.Owner != null)
                {
                    string ownerTag = e.Item.Owner.Tag as string;
                    if (!string.IsNullOrEmpty(ownerTag))
                    {
                        if (ownerTag == "oper")
                        {
                            // "oper" strips get a line one pixel in from the item's left edge,
                            // inset one pixel at the top and bottom of the item's content
                            // rectangle.
                            e.Graphics.DrawLine(seperatorPenOper, new Point(e.Item.ContentRectangle.Left + 1, e.Item.ContentRectangle.Top + 1), new Point(e.Item.ContentRectangle.Left + 1, e.Item.ContentRectangle.Bottom - 1));
                            return;
                        }
                        else if (ownerTag == "cfg")
                        {
                            // "cfg" strips get a line that spans the whole owner strip from y = 0
                            // to Height - 1, so the item's own height does not limit it.
                            e.Graphics.DrawLine(seperatorPenCfg, new Point(e.Item.ContentRectangle.Left, 0), new Point(e.Item.ContentRectangle.Left, e.Item.Owner.Height - 1));
                            return;
                        }
                    }
                }
            }
            base.OnRenderSeparator(e);
        }

        /// <summary>
        /// Left empty so that no check mark or check background is painted for checked items.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {

        }

        /// <summary>
        /// Left empty so that buttons get no hover or pressed background from this renderer.
        /// </summary>
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {

        }

        /// <summary>
        /// Colors read by the professional renderer; any property not overridden keeps the base
        /// professional colors.
        /// </summary>
        class RecCtrlEditToolStripColors : ProfessionalColorTable
        {
            public override Color ImageMarginGradientBegin
            {
                get
                {
                    return Color.White;
                }
            }

            public override Color ImageMarginGradientEnd
            {
                get
                {
                    return Color.White;
                }
            }

            public override Color ImageMarginGradientMiddle
            {
                get
                {
                    return Color.White;
                }
            }

            public override Color MenuBorder
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedBorder
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ButtonSelectedGradientMiddle
            {
                get
                {
                    return Color.FromArgb(142, 213, 247);
                }
            }

            public override Color ToolStripDropDownBackground
            {
                get
                {
                    return Color.White;
                }
            }
        }
    }
}
