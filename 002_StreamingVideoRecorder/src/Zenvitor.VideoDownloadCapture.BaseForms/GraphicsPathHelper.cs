/*
 * Builds a closed GraphicsPath for a rectangle whose chosen corners are rounded. CreatePath picks
 * the corners from the RoundStyle, adds a quarter arc for each rounded corner and straight lines
 * elsewhere, then closes the figure. The caller owns the returned path.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    static class GraphicsPathHelper
    {
        /// <summary>
        /// radius is the width and height of each arc's bounding box, so the visible curve has half
        /// that radius. With correction, the right and bottom edges move in by one pixel. For
        /// example, with rect (0,0,100,50) and radius 10, the top-right arc box starts at x = 100 -
        /// 10 - 1 = 89.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style
            , bool correction)
        {
            GraphicsPath FormPath = new GraphicsPath();

            int c = correction ? 1 : 0;

            //四个圆角
            if (style == RoundStyle.All)
            {
                // Arcs go clockwise from the top-left corner at 180°. GraphicsPath joins
                // consecutive arcs with straight lines, so no AddLine is needed for the four
                // edges.
                FormPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                FormPath.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                FormPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                FormPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
            }
            else if (style == RoundStyle.Left)
            {
                FormPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);

                // Only the square right side is added explicitly. The top and bottom edges come
                // from the automatic joins between segments and from CloseFigure.
                FormPath.AddLine(rect.Right - c, rect.Y, rect.Right - c, rect.Bottom - c);

                FormPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);
            }
            else if (style == RoundStyle.Right)
            {
                FormPath.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);
                FormPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);

                FormPath.AddLine(rect.X, rect.Bottom - c, rect.X, rect.Y);
            }
            else if (style == RoundStyle.Top)
            {
                FormPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                FormPath.AddArc(rect.Right - radius - c, rect.Y, radius, radius, 270, 90);

                FormPath.AddLine(rect.Right - c, rect.Bottom - c, rect.X, rect.Bottom - c);
            }
            else if (style == RoundStyle.Bottom)
            {
                FormPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);
                FormPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);

                FormPath.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
            }
            else if (style == RoundStyle.BottomLeft)
            {
                FormPath.AddArc(rect.X, rect.Bottom - radius - c, radius, radius, 90, 90);

                FormPath.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
                FormPath.AddLine(rect.Right - c, rect.Y, rect.Right - c, rect.Bottom - c);
            }
            else if (style == RoundStyle.BottomRight)
            {
                FormPath.AddArc(rect.Right - radius - c, rect.Bottom - radius - c, radius, radius, 0, 90);

                FormPath.AddLine(rect.X, rect.Bottom - c, rect.X, rect.Y);
                FormPath.AddLine(rect.X, rect.Y, rect.Right - c, rect.Y);
            }
            else
            {
                // Any other style yields the plain rectangle, without the one-pixel correction.
                FormPath.AddRectangle(rect);
            }

            // Joins the last point back to the first, which adds the one remaining edge.
            FormPath.CloseFigure();

            return FormPath;
        }
    }
}
