using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using Zenvitor.Media.FFMpeg;

namespace Zenvitor.Utils.VideoConverter.Model
{
    /// <summary>
    /// A media file to play: its streams and duration (ffprobe), and its frames decoded by ffmpeg.
    /// </summary>
    public class ConversionTask : IDisposable
    {
        private bool probed = false;
        private bool valid = false;
        private Process frameProcess;

        public string FilePath { get; private set; }

        public bool HasVideo { get; private set; }

        /// <summary>
        /// Duration in seconds.
        /// </summary>
        public double Duration { get; private set; }

        public static ConversionTask Create(string filePath, bool probe)
        {
            var task = new ConversionTask { FilePath = filePath };
            if (probe)
            {
                task.IsValidMedia();
            }
            return task;
        }

        /// <summary>
        /// True when the file has at least one audio or video stream.
        /// </summary>
        public bool IsValidMedia()
        {
            if (!probed)
            {
                probed = true;
                var ct = new ConvertTask { in_file = FilePath };
                if (File.Exists(FilePath) && CommonClass.CheckInputMedia(ct) >= 0)
                {
                    HasVideo = ct.video_stream >= 0;
                    Duration = Math.Max(0, ct.duration);
                    valid = HasVideo || ct.audio_stream >= 0;
                }
            }
            return valid;
        }

        /// <summary>
        /// Decodes the video at its own pace from <paramref name="start"/> seconds, handing each frame
        /// (at most <paramref name="width"/> pixels wide, 0 = full size) to <paramref name="onFrame"/> on a worker thread.
        /// </summary>
        public void StartFrames(double start, int width, int fps, Action<Image> onFrame)
        {
            StopFrames();

            // 32-bit frames: libgdiplus draws no 24-bit bitmap shown at its own size (a 16:9 frame as wide as the player)
            var p = FFMpegProcess.Start("ffmpeg", string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "-nostdin -v error {0}-ss {1:0.###} -i {2} -an -sn -vf \"{3}scale='min({4},iw)':-2\" {5}-f image2pipe -vcodec bmp -pix_fmt bgra -",
                fps > 0 ? "-re " : "", start, FFMpegProcess.Quote(FilePath), fps > 0 ? "fps=" + fps + "," : "",
                width > 0 ? width : 16384, fps > 0 ? "" : "-frames:v 1 "));
            frameProcess = p;

            new Thread(() =>
            {
                var stream = p.StandardOutput.BaseStream;
                var header = new byte[6];
                try
                {
                    while (ReadFully(stream, header, 0, 6))
                    {
                        int size = BitConverter.ToInt32(header, 2);
                        var data = new byte[size];
                        Array.Copy(header, data, 6);
                        if (!ReadFully(stream, data, 6, size - 6))
                        {
                            break;
                        }
                        onFrame(new Bitmap(new MemoryStream(data)));
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void StopFrames()
        {
            var p = frameProcess;
            frameProcess = null;
            if (p == null)
            {
                return;
            }

            try
            {
                if (!p.HasExited)
                {
                    p.Kill();
                }
            }
            catch (Exception)
            {
            }
            p.Dispose();
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = stream.Read(buffer, offset, count);
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
                count -= read;
            }
            return true;
        }

        public void Dispose()
        {
            StopFrames();
        }
    }
}
