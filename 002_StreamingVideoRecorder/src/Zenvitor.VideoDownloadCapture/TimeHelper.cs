/*
 * Splits durations into hours, minutes and seconds, truncating partial units.
 */
namespace Zenvitor.VideoDownloadCapture
{
    public static class TimeHelper
    {
        public static void MillisecondToHourMinSec(long millisecond, 
            out long hour, out long minute, out long second)
        {
            // Milliseconds are truncated first: 3,725,999 ms becomes 3725 s, which gives 1 h, 2
            // min and 5 s.
            long tmp = millisecond / 1000;
            hour = tmp / 3600;
            minute = (tmp % 3600) / 60;
            second = tmp - hour * 3600 - minute * 60;
        }

        public static string SecondToFormattedTime(long totoalSeconds)
        {
            if (totoalSeconds < 0)
            {
                return "";
            }

            long d = totoalSeconds / 86400;
            totoalSeconds -= d * 86400;

            long hour = totoalSeconds / 3600;
            long min = (totoalSeconds % 3600) / 60;
            long sec = totoalSeconds - hour * 3600 - min * 60;

            // Days are folded back into hours, so 90,061 s prints "25:01:01" and hours may exceed
            // two digits.
            return string.Format("{0:d2}:{1:d2}:{2:d2}", d * 24 + hour, min, sec);
        }
    }
}
