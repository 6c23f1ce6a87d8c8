/*
 * Sets how many downloads may run at once: one when Account.UseAccount and
 * RegisterMgr.HasTrialLimited both hold, otherwise int.MaxValue.
 */
namespace Zenvitor.VideoDownloadCapture.Download
{
    public static class DownloadLimit
    {
        public static int DownloadingLimitConcurrently
        {
            get
            {
                // Both flags are read on every get, so the cap follows their current values;
                // either one false lifts it.
                if (Account.UseAccount && RegisterMgr.HasTrialLimited)
                {
                    return 1;
                }
                else
                {
                    return int.MaxValue;// unlimited
                }
            }
        }
    }
}
