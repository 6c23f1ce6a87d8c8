using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Utils.VideoConverter.Model;
using Zenvitor.VideoDownloadCapture;

namespace Zenvitor.Utils.VideoConverter.UserControlConvert.Forms
{
    public enum SizeMode
    {
        Normal,
        Smaller
    }

    /// <summary>
    /// Plays a media file: frames decoded by ffmpeg, position kept by a clock (no sound device here).
    /// </summary>
    public class FormPlayer : Form
    {
        private const int FramesPerSecond = 10;

        private PictureBox picFrame;
        private Panel pnlBottom;
        private Button btnPlay;
        private Button btnStop;
        private Button btnSnapshot;
        private TrackBar trkPosition;
        private Label lblTime;
        private Timer timerPosition;

        private readonly Stopwatch clock = new Stopwatch();
        private double startPosition = 0;
        private bool playing = false;

        public ConversionTask PlayTask { get; set; }

        public SizeMode InitialSizeMode { get; set; }

        public bool InitialPlay { get; set; }

        public bool CloseOnStop { get; set; }

        public bool CloseOnForceStop { get; set; }

        private double Position
        {
            get { return Math.Min(PlayTask.Duration, startPosition + clock.Elapsed.TotalSeconds); }
        }

        public FormPlayer()
        {
            picFrame = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Black, SizeMode = PictureBoxSizeMode.Zoom };
            btnPlay = new Button { Width = 70 };
            btnStop = new Button { Width = 70 };
            btnSnapshot = new Button { Width = 90 };
            lblTime = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
            trkPosition = new TrackBar { Dock = DockStyle.Top, TickStyle = TickStyle.None, Maximum = 1 };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            pnlButtons.Controls.AddRange(new Control[] { btnPlay, btnStop, btnSnapshot, lblTime });
            pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = DpiHelper.GetScaledValue(80, ScaleXY.Y) };
            pnlBottom.Controls.Add(pnlButtons);
            pnlBottom.Controls.Add(trkPosition);
            Controls.Add(picFrame);
            Controls.Add(pnlBottom);

            timerPosition = new Timer { Interval = 100 };
            timerPosition.Tick += (s, e) => OnPositionTick();
            btnPlay.Click += (s, e) => { if (playing) Pause(); else Play(); };
            btnStop.Click += (s, e) => Stop(true);
            btnSnapshot.Click += (s, e) => Snapshot();
            trkPosition.Scroll += (s, e) => Seek(trkPosition.Value / 10.0);

            StartPosition = FormStartPosition.CenterScreen;
            btnPlay.Text = Lang.Get("play");
            btnStop.Text = Lang.Get("stop");
            btnSnapshot.Text = Lang.Get("snapshot");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Text = Path.GetFileName(PlayTask.FilePath);
            ClientSize = InitialSizeMode == SizeMode.Smaller ? DpiHelper.GetScaledSize(480, 350) : DpiHelper.GetScaledSize(800, 530);
            trkPosition.Maximum = Math.Max(1, (int)(PlayTask.Duration * 10));
            btnSnapshot.Enabled = PlayTask.HasVideo;
            if (!PlayTask.HasVideo)
            {
                picFrame.Paint += (s, pe) => TextRenderer.DrawText(pe.Graphics, Text, Font, picFrame.ClientRectangle, Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }

            ShowPosition();
            if (InitialPlay)
            {
                Play();
            }
            else
            {
                ShowFrames(false);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (!e.Cancel)
            {
                timerPosition.Stop();
                PlayTask.StopFrames();
            }
        }

        private void Play()
        {
            if (startPosition >= PlayTask.Duration)
            {
                startPosition = 0;
            }
            playing = true;
            clock.Restart();
            timerPosition.Start();
            ShowFrames(true);
            btnPlay.Text = Lang.Get("rec_record_Pause");
        }

        private void Pause()
        {
            startPosition = Position;
            playing = false;
            clock.Reset();
            timerPosition.Stop();
            PlayTask.StopFrames();
            btnPlay.Text = Lang.Get("play");
        }

        private void Stop(bool force)
        {
            Pause();
            startPosition = 0;
            ShowPosition();

            if (force ? CloseOnForceStop : CloseOnStop)
            {
                Close();
            }
        }

        private void Seek(double seconds)
        {
            startPosition = seconds;
            if (playing)
            {
                clock.Restart();
            }
            ShowFrames(playing);
            ShowPosition();
        }

        private void OnPositionTick()
        {
            ShowPosition();
            if (Position >= PlayTask.Duration)
            {
                Stop(false);
            }
        }

        private void ShowPosition()
        {
            trkPosition.Value = Math.Min(trkPosition.Maximum, (int)(Position * 10));
            lblTime.Text = TimeHelper.SecondToFormattedTime((long)Position) + " / " + TimeHelper.SecondToFormattedTime((long)PlayTask.Duration);
        }

        private void ShowFrames(bool running)
        {
            if (PlayTask.HasVideo)
            {
                PlayTask.StartFrames(Position, picFrame.Width, running ? FramesPerSecond : 0, img =>
                {
                    this.SafeBeginInvokeCallback(() =>
                    {
                        var old = picFrame.Image;
                        picFrame.Image = img;
                        if (old != null)
                        {
                            old.Dispose();
                        }
                    });
                });
            }
        }

        private void Snapshot()
        {
            string file = Path.Combine(AppSettings.ConvertSnapshotsDir, string.Format("{0}_{1}.png",
                Path.GetFileNameWithoutExtension(PlayTask.FilePath), DateTime.Now.ToString("yyyyMMddHHmmss")));
            var snapshotTask = ConversionTask.Create(PlayTask.FilePath, false);
            snapshotTask.StartFrames(Position, 0, 0, img =>
            {
                try
                {
                    Directory.CreateDirectory(AppSettings.ConvertSnapshotsDir);
                    img.Save(file, ImageFormat.Png);
                }
                catch (Exception)
                {
                }
                img.Dispose();
            });
        }
    }
}
