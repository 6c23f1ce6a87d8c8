using Zenvitor.CommUtilities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    public static class ScreenHelper
    {
        /// <summary>
        /// The cache is keyed only on screen count, so rearranging monitors without adding or
        /// removing one returns the stale union.
        /// </summary>
        static int screenCount = 0;
        static Rectangle allScreenBounds = Rectangle.Empty;

        /// <summary>
        /// Area of all screen bounds.
        /// </summary>
        /// <returns>Rectangle: (0,0)~(Width, Height)</returns>
        public static Rectangle GetAllScreenBounds()
        {
            if ((screenCount == Screen.AllScreens.Length) && (allScreenBounds != Rectangle.Empty)) return allScreenBounds;

            // Starting from Empty (0,0,0,0) means the origin is always inside the union. Screens
            // (-1920,0,1920,1080) and (0,0,2560,1440) give (-1920,0,4480,1440).
            Rectangle retRect = Rectangle.Empty;
            foreach (Screen item in Screen.AllScreens)
            {
                if (item.Bounds.Left < retRect.Left)
                {
                    // The right edge stays fixed while the left edge moves out, so only the width
                    // grows.
                    int iNewRigth = retRect.Right;  // Keep begin from left, only expand width
                    retRect.X = item.Bounds.Left;
                    retRect.Width = iNewRigth - retRect.X;
                }
                if (item.Bounds.Top < retRect.Top)
                {
                    int iNewBottom = retRect.Bottom;  // Keep begin from top, only expand height
                    retRect.Y = item.Bounds.Top;
                    retRect.Height = iNewBottom - retRect.Y;
                }

                if (retRect.Right < item.Bounds.Right)
                {
                    retRect.Width = item.Bounds.Right - retRect.Left;
                }
                if (retRect.Bottom < item.Bounds.Bottom)
                {
                    retRect.Height = item.Bounds.Bottom - retRect.Top;
                }
            }
            allScreenBounds = retRect;

            return allScreenBounds;
        }

        /// <summary>
        /// Get the bounds of the screen which holds, or partially holds, the control.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="client">false means AllScreen; true means ClientScreen</param>
        /// <returns></returns>
        public static Rectangle GetControlInsideScreenBounds(Control ctrl, bool client)
        {
            // Before the handle exists, Screen.FromControl cannot be used, so the primary screen
            // is the fallback.
            Rectangle rect = ctrl != null && ctrl.IsHandleCreated ? 
                Screen.FromControl(ctrl).Bounds : Screen.PrimaryScreen.Bounds;

            if (!client)
            {
                return rect;
            }

            // The client flag shifts the rectangle so the union's top-left becomes (0,0).
            return AllScreenToClient(rect);
        }

        /// <summary>
        /// Get the working area of the screen which holds, or partially holds, the control.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public static Rectangle GetControlInsideScreenWorkingArea(Control ctrl)
        {
            if (ctrl != null && ctrl.IsHandleCreated)
            {
                return Screen.FromControl(ctrl).WorkingArea;
            }
            else
            {
                return Screen.PrimaryScreen.WorkingArea;
            }
        }

        /// <summary>
        /// Returns null for an empty name or when no screen matches.
        /// </summary>
        public static Screen GetScreenByDeviceName(string deviceName)
        {
            if (!string.IsNullOrEmpty(deviceName))
            {
                foreach (Screen item in Screen.AllScreens)
                {
                    if (item.DeviceName == deviceName)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Convert a point from the system coord to the all screen client coord.
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public static Point AllScreenToClient(Point pt)
        {
            Rectangle rect = ScreenHelper.GetAllScreenBounds();

            // With a union left of -1920, the system point (-1920, 0) becomes (0, 0).
            // ClientToAllScreen is the inverse.
            pt.Offset(-rect.Left, -rect.Top);
            return pt;
        }

        public static Point ClientToAllScreen(Point pt)
        {
            Rectangle rect = ScreenHelper.GetAllScreenBounds();

            pt.Offset(rect.Left, rect.Top);
            return pt;
        }

        public static Rectangle AllScreenToClient(Rectangle rect)
        {
            Rectangle rect2 = ScreenHelper.GetAllScreenBounds();
            rect.Offset(-rect2.Left, -rect2.Top);

            return rect;
        }

        public static Rectangle ClientToAllScreen(Rectangle rect)
        {
            Rectangle rect2 = ScreenHelper.GetAllScreenBounds();
            rect.Offset(rect2.Left, rect2.Top);

            return rect;
        }
    }
}
