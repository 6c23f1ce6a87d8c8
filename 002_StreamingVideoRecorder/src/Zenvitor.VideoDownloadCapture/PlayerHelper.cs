/*
 * Opens a media file in a player window. Existence is checked on the calling thread, and the file
 * is probed as a ConversionTask on a background task. A valid task is then passed through
 * VDCMainForm.Instance.SafeInvokeCallback, which creates the player form and shows it without
 * blocking the caller.
 */
using Zenvitor.Utils.VideoConverter;
using Zenvitor.Utils.VideoConverter.Model;
using Zenvitor.Utils.VideoConverter.UserControlConvert.Forms;
using log4net;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
    public static class PlayerHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(PlayerHelper));

        public static void PlayFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                log.Warn("File not exist: " + filePath);
                return;
            }
            
            // This catch only sees exceptions raised while starting the task; anything thrown
            // inside the task body stays on the returned Task.
            try
            {
                Task.Factory.StartNew(() =>
                {
                    var info = ConversionTask.Create(filePath, false);
                    if (!info.IsValidMedia())
                    {
                        log.Error("Failed to check file for play: " + filePath);
                        return;
                    }

                    VDCMainForm.Instance.SafeInvokeCallback(() =>
                    {
                        FormPlayer play = new FormPlayer
                        {
                            PlayTask = info,
                            InitialSizeMode = SizeMode.Smaller,
                            InitialPlay = true,
                            CloseOnStop = true,
                            CloseOnForceStop = true,
                        };
                        play.FormClosed += (sender, args) =>
                        {
                            // The player form holds the probed ConversionTask and disposes it when
                            // the form closes.
                            info.Dispose();
                        };
                        play.ShowInTaskbar = true;
                        play.Show();
                    });
                });
                
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in staring paly: {0}, {1}.", ex.Message, filePath);
            }
        }
    }
}
