using System;
using System.Collections.Generic;
using System.IO;
using Zenvitor.Media.FFMpeg;
using Zenvitor.VideoDownloadCapture;

namespace Zenvitor.iTunes
{
    /// <summary>
    /// A media file to transfer to iTunes: its size and duration (probed with ffprobe).
    /// </summary>
    public class iTunesMediaInfo
    {
        public string FilePath { get; private set; }

        /// <summary>
        /// Duration in seconds.
        /// </summary>
        public long Duration { get; private set; }

        public string SizeString { get; private set; }

        public string DurationString { get; private set; }

        public static iTunesMediaInfo GetMediaInfo(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }

            double duration = CommonClass.GetMediaDuration(file);
            if (duration < 0)
            {
                return null;
            }

            return new iTunesMediaInfo
            {
                FilePath = file,
                Duration = (long)Math.Round(duration),
                SizeString = SizeHelper.SizeToFormatted(new FileInfo(file).Length),
                DurationString = TimeHelper.SecondToFormattedTime((long)Math.Round(duration)),
            };
        }

        public static iTunesMediaInfo[] GetMediaInfos(string[] files)
        {
            if (files == null)
            {
                return null;
            }

            var infos = new List<iTunesMediaInfo>();
            foreach (string file in files)
            {
                var info = GetMediaInfo(file);
                if (info != null)
                {
                    infos.Add(info);
                }
            }

            return infos.Count > 0 ? infos.ToArray() : null;
        }
    }
}
