/*
 * Closes a popup form when the user presses any mouse button outside it. Registered with
 * Application.AddMessageFilter, it sees the mouse-down messages of this application's message
 * loop, both client-area and non-client. It compares the cursor's screen position with the popup's
 * bounds, and on a miss it unregisters itself and closes the popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.BaseForms
{
    public class PopupWindowHelperMessageFilter : IMessageFilter
    {
        public PopupWindowHelperMessageFilter(Form popupW)
        {
            Popup = popupW;
        }

        public Form Popup
        {
            get;
            set;
        }

        const int WM_LBUTTONDOWN = 0x201;    //left click
        const int WM_RBUTTONDOWN = 0x204;    //right click
        const int WM_MBUTTONDOWN = 0x207;    //middle click
        const int WM_NCLBUTTONDOWN = 0xA1;    //no client left click
        const int WM_NCRBUTTONDOWN = 0xA4;    //no client right click
        const int WM_NCMBUTTONDOWN = 0xA7;    //no client middle click

        public bool PreFilterMessage(ref Message m)
        {
            if (Popup != null)
            {
                switch (m.Msg)
                {
                    case WM_LBUTTONDOWN:
                    case WM_NCLBUTTONDOWN:

                    case WM_RBUTTONDOWN:
                    case WM_NCRBUTTONDOWN:

                    case WM_MBUTTONDOWN:
                    case WM_NCMBUTTONDOWN:

                        OnMouseDown();
                        break;

                    default:
                        break;
                }
            }
            // Returning false lets every message continue to its target, including the click that
            // closed the popup.
            return false;
        }

        void OnMouseDown()
        {
            Point mousePoint = Control.MousePosition;
            if (Popup != null)
            {
                // The Bounds of a top-level form and MousePosition are both in screen coordinates.
                // A click inside keeps both the popup and the filter.
                if (!Popup.Bounds.Contains(mousePoint))
                {
                    // The filter is removed before Close, so later clicks don't reach a closed
                    // form.
                    Application.RemoveMessageFilter(this);
                    Popup.Close();
                }
            }
        }
    }
}
