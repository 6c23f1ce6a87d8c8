/*
 * Fills a rectangle with a bordered skin image by cutting the image into fixed-size corners and
 * stretchable edges. It also holds masks that group ContentAlignment values by row or column.
 * DrawRect and DrawRect2 both read lr as four border sizes rather than a position: X is the left
 * border width, Y the top border height, Width the right border width and Height the bottom border
 * height. Corners are copied at their source size, edges are stretched along their length, and the
 * centre of the image is not drawn. DrawRect2 enlarges the corner pieces by a radius and shortens
 * the edges to match.
 */
using System.Drawing;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    static class ImageRectHelper
    {
        /// <summary>
        /// Each mask ORs the three flags of one column or row, so (align &amp; anyRight) != 0 tests
        /// for any right-aligned value.
        /// </summary>
        public static ContentAlignment anyRight = ContentAlignment.BottomRight
            | ContentAlignment.MiddleRight | ContentAlignment.TopRight;

        public static ContentAlignment anyTop = ContentAlignment.TopRight
            | ContentAlignment.TopCenter | ContentAlignment.TopLeft;

        public static ContentAlignment anyBottom = ContentAlignment.BottomRight
            | ContentAlignment.BottomCenter | ContentAlignment.BottomLeft;

        public static ContentAlignment anyCenter = ContentAlignment.BottomCenter
            | ContentAlignment.MiddleCenter | ContentAlignment.TopCenter;

        public static ContentAlignment anyMiddle = ContentAlignment.MiddleRight
            | ContentAlignment.MiddleCenter | ContentAlignment.MiddleLeft;

        /// <summary>
        /// r is the destination on g and img is the source; when img is null nothing is drawn. Edge
        /// lengths are found by subtracting the borders, so img and r should each be at least as
        /// large as the borders added together.
        /// </summary>
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, Rectangle lr)
        {
            if (img == null)
                return;

			//                           lr
			//
			//   |-------------------------------------------|
			//   |                                           | -- ltop
			//   | l1       l2      l3      l4       l5      |
			//   |-------------------------------------------|
			//   |          |                         |      | --- lbottom
			//   |          |                         |      |
			//
			//
			//   |          |                         |      |
			//   |          |                         |      |
			//
			//
			//   |          |                         |      |
			//   |          |                         |      |
			//   |          |                         |      |
			//   |-------------------------------------------|
            Rectangle des, src;

            // The source origin is the image's top-left corner; only the destination is offset by
            // r's position.
            int imgx = 0, imgy = 0, rX = r.Left, rY = r.Top;


            //ltop
            src = new Rectangle(imgx, imgy, lr.Left, lr.Top);
            des = new Rectangle(rX, rY, lr.Left, lr.Top);

            g.DrawImage(img, des, src, GraphicsUnit.Pixel);

            //l1
			src = new Rectangle(imgx, imgy + img.Height - lr.Height, lr.Left, lr.Height);
			// Bottom-left corner: the last lr.Height rows of the image go to the last lr.Height
			// rows of r.
			des = new Rectangle(rX, rY + r.Height - lr.Height, lr.Left, lr.Height);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

            //l2
			src = new Rectangle(imgx, imgy + lr.Top, lr.Left, img.Height - lr.Top - lr.Height);
			// Left edge, stretched vertically between the two left corners. Its source height is
			// img.Height - top - bottom and its destination height is r.Height - top - bottom.
			des = new Rectangle(rX, rY + lr.Top, lr.Left, r.Height - lr.Top - lr.Height);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);



			//t2
			src = new Rectangle(imgx + lr.Left, imgy, img.Width - lr.Left - lr.Width, lr.Top);
			// Top edge, stretched horizontally. Example: img 30x30, lr (5,6,7,8), r
			// (100,200,200,100). The source starts at x 5 with width 30 - 5 - 7 = 18 and height 6.
			// The destination starts at x 105 with width 200 - 5 - 7 = 188, so 18 pixels are
			// stretched to 188.
			des = new Rectangle(rX + lr.Left, rY, r.Width - lr.Left - lr.Width, lr.Top);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

            //t3
			src = new Rectangle(imgx + img.Width - lr.Width, imgy, lr.Width, lr.Top);
			// Top-right corner, taken from the image's rightmost lr.Width columns. In the example
			// it lands at x = 100 + 200 - 7 = 293.
			des = new Rectangle(rX + r.Width - lr.Width, rY, lr.Width, lr.Top);





			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

			//l4
			src = new Rectangle(imgx + img.Width - lr.Width, imgy + lr.Top, lr.Width, img.Height - lr.Top - lr.Height);
			// Right edge, mirroring the left edge and stretched vertically.
			des = new Rectangle(rX + r.Width - lr.Width, rY + lr.Top, lr.Width, r.Height - lr.Top - lr.Height);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);


			//l5
			src = new Rectangle(imgx + img.Width - lr.Width, imgy + img.Height - lr.Height, lr.Width, lr.Height);
			// Bottom-right corner. In the example, source (23,22,7,8) is drawn at destination
			// (293,292,7,8).
			des = new Rectangle(rX + r.Width - lr.Width, rY + r.Height - lr.Height, lr.Width, lr.Height);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

			//lbottom
			src = new Rectangle(imgx + lr.Left, imgy + img.Height - lr.Height,
                  img.Width - lr.Left - lr.Width, lr.Height);
			// Bottom edge, stretched horizontally like the top edge.
			des = new Rectangle(rX + lr.Left, rY + r.Height - lr.Height, r.Width
                  - lr.Left - lr.Width, lr.Height);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);



		}

        /// <summary>
        /// Draws the same eight pieces as DrawRect, but each corner is radius larger in both
        /// directions and each edge is 2 * radius shorter, so rounded corners in the skin are not
        /// stretched. The left and right edges keep widths lr.X and lr.Width, and the top and
        /// bottom edges keep heights lr.Y and lr.Height.
        /// </summary>
        public static void DrawRect2(Graphics g, Bitmap img, Rectangle r, Rectangle lr, int radius)
        {
            if (img == null)
                return;

            //                           lr
            //
            //   |______________lt________________________|
            //   | l1       l2      l3      l4       l5   |
            //   |____________________________lb__________|
            //   |          |                         |   |
            //   |          |                         |   |
            //
            //
            //   |          |                         |   |
            //   |          |                         |   |
            //
            //
            //   |          |                         |   |
            //   |          |                         |   |
            //   |          |                         |   |
            //   |_______________________________________|
            Rectangle des, src;

            int imgx = 0, imgy = 0, rX = r.Left, rY = r.Top;


            //lt
            src = new Rectangle(imgx, imgy, lr.Left + radius, lr.Top + radius);
            // Top-left corner of (lr.X + radius) by (lr.Y + radius); with the example borders and
            // radius 4 it is 9 by 10 pixels.
            des = new Rectangle(rX, rY, lr.Left + radius, lr.Top + radius);

            g.DrawImage(img, des, src, GraphicsUnit.Pixel);

            //l1
            src = new Rectangle(imgx, imgy + img.Height - lr.Height - radius,lr.Left + radius, lr.Height + radius);
			des = new Rectangle(rX, rY + r.Height - lr.Height - radius, lr.Left + radius, lr.Height + radius);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

            //l2
			src = new Rectangle(imgx, imgy + lr.Top + radius, lr.Left, img.Height - lr.Top - lr.Height - radius * 2);
			// Left edge, starting below the enlarged corner. In the example its source height is
			// 30 - 6 - 8 - 8 = 8 and its destination height is 100 - 6 - 8 - 8 = 78.
			des = new Rectangle(rX, rY + lr.Top + radius, lr.Left, r.Height - lr.Top - lr.Height - radius * 2);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);



			//t2
			src = new Rectangle(imgx + lr.Left + radius, imgy, img.Width - lr.Left - lr.Width - radius * 2 , lr.Top);
			// Top edge in the example: the source starts at x 9 with width 30 - 5 - 7 - 8 = 10 and
			// is stretched to 200 - 5 - 7 - 8 = 180.
			des = new Rectangle(rX + lr.Left + radius, rY, r.Width - lr.Left - lr.Width - radius * 2, lr.Top);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

            //t3
			src = new Rectangle(imgx + img.Width - lr.Width - radius, imgy, lr.Width + radius, lr.Top + radius);
            // Top-right corner, widened leftward and extended downward by radius.
            des = new Rectangle(rX + r.Width - lr.Width - radius, rY, lr.Width + radius, lr.Top + radius);





			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

			//l4
			src = new Rectangle(imgx + img.Width - lr.Width, imgy + lr.Top + radius, lr.Width,
                img.Height - lr.Top - lr.Height - radius * 2);
			des = new Rectangle(rX + r.Width - lr.Width, rY + lr.Top + radius, lr.Width, r.Height - lr.Top - lr.Height - radius * 2);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);


			//l5
			src = new Rectangle(imgx + img.Width - lr.Width - radius, imgy + img.Height - lr.Height - radius, lr.Width + radius, lr.Height + radius);
			// Bottom-right corner, enlarged up and left by radius so it meets the shortened right
			// and bottom edges.
			des = new Rectangle(rX + r.Width - lr.Width - radius, rY + r.Height - lr.Height - radius, lr.Width + radius, lr.Height + radius);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);

			//lb
			src = new Rectangle(imgx + lr.Left + radius, imgy + img.Height - lr.Height,
                  img.Width - lr.Left - lr.Width - radius * 2, lr.Height);
			des = new Rectangle(rX + lr.Left + radius, rY + r.Height - lr.Height, r.Width
                  - lr.Left - lr.Width - radius * 2, lr.Height);

			g.DrawImage(img, des, src, GraphicsUnit.Pixel);



		}
    }
}
