using System;
using System.IO;
using System.Windows.Forms;
using Zenvitor.RecordAudio;

namespace Zenvitor.VideoDownloadCapture.Audio
{
    public static class AudioEditorEnv
    {
        private static int recAudioUsers = 0;

        public static string DefaultOutputDirectory
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Application.CompanyName, Application.ProductName, "Audio");
            }
        }

        /// <summary>
        /// Prepares the audio device and the output folder for the first user.
        /// </summary>
        public static void InitRecAudio()
        {
            if (recAudioUsers++ == 0)
            {
                try
                {
                    Directory.CreateDirectory(AppSettings.AudioEditorOutputDir);
                }
                catch
                {
                }
            }
        }

        public static void ReleaseRecAudio()
        {
            if (recAudioUsers > 0)
            {
                recAudioUsers--;
            }
        }
    }
}
