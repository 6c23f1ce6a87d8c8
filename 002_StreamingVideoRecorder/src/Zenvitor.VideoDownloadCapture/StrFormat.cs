/*
 * Provides one shared StringFormat, built once in the static constructor, that centers text both
 * ways without wrapping or clipping.
 */
using System.Drawing;

namespace Zenvitor.VideoDownloadCapture
{
    public static class StrFormat
    {
       static StrFormat()
       {
           _bothCentered = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
           _bothCentered.Alignment = StringAlignment.Center;
           _bothCentered.LineAlignment = StringAlignment.Center;
       }

       private static StringFormat _bothCentered;
       public static StringFormat BothCentered { get { return _bothCentered; } }
    }
}
