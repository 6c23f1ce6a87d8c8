/*
 * Event data with a settable Cancel flag that starts as false.
 */
using System;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    class RecStartingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public RecStartingEventArgs()
            : base()
        {
        }
    }
}
