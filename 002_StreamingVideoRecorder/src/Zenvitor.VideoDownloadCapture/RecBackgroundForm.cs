/*
 * Shows a borderless, topmost form that spans every screen and marks the recording region with an
 * animated border and an optional webcam preview box. It also owns a toolbar form, a countdown
 * form and a gripper form, which it places around that region. The region is kept in this form's
 * client coordinates, and every assignment to it lays out the companion forms again and recomputes
 * the window shape. When the form is shown, an optional one-second-per-tick countdown ends by
 * raising CountdownFinished. Recording state comes from the static Rec events, which are bound in
 * the constructor and unbound on stop, error or close. While recording, dragging the border or the
 * gripper moves the region inside the combined screen bounds and reports the new screen position
 * to Rec.MoveRegionLocation.
 */
using Zenvitor.Common.Utility;
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using Zenvitor.Utils.ScreenRecorder.BaseForms;
using Zenvitor.Utils.ScreenRecorder.Controls;
using Zenvitor.Utils.ScreenRecorder.Drawing;
using Zenvitor.VideoDownloadCapture.BaseForms;
using Zenvitor.VideoDownloadCapture.Recording;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
  internal class RecBackgroundForm : BaseForm
  {
        /// <summary>
        /// Client coordinates of this form; other windows get it shifted by Left/Top or through
        /// PointToScreen.
        /// </summary>
        private Rectangle recRegion = Rectangle.Empty;

        private RecRegionMovingForm movingGripper;

        /// <summary>
        /// Region in screen coordinates captured when a gripper drag starts; every gripper move is
        /// computed from this value, not added step by step.
        /// </summary>
        private Rectangle gripperStartBounds = Rectangle.Empty;

        /// <summary>
        /// True from gripper MouseDown to MouseUp; it only decides whether the toolbar's editing
        /// display is refreshed on release.
        /// </summary>
        private bool gripperMoving;

        /// <summary>
        /// True while the countdown runs; OnRecResume will not restart the border animation while
        /// it is set.
        /// </summary>
        private bool countingDown;

        /// <summary>
        /// Seconds left, starting at 3 and lowered on each tick; it is never reset, so one form
        /// counts down once.
        /// </summary>
        private int countDown = 3;

        /// <summary>
        /// Set by OnRecStart and cleared on stop or error; it gates dragging the region and the
        /// dragging style of the border.
        /// </summary>
        private bool recording;

        private RecCountdownForm countDownForm;

        /// <summary>
        /// Created on the first region assignment, and only when ShowAnimatingBorder is true at
        /// that moment.
        /// </summary>
        private AnimateRectangle animateRect;

        private VideoRecControlForm toolBar;

        /// <summary>
        /// True only when a press began a region drag while recording.
        /// </summary>
        private bool mouseIsDown;

        private ILog log = LogManager.GetLogger(typeof(RecBackgroundForm));

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer countDownTimer;

        private Zenvitor.Utils.ScreenRecorder.Controls.CameraShowBox cameraShowBox;

        public bool ShowAnimatingBorder { get; set; }

        public bool ShowCountdown { get; set; }

        public bool CountDownCenterScreen { get; set; }

        public bool AutoShowToolbar { get; set; }

        /// <summary>
        /// The setter is private and always runs OnRecRegionSet, even if the same rectangle is
        /// assigned again.
        /// </summary>
        public Rectangle RecRegion
        {
            get
            {
                return this.recRegion;
            }
            private set
            {
                this.recRegion = value;
                this.OnRecRegionSet();
            }
        }

        /// <summary>
        /// Starts with an empty handler so raising it never needs a null check.
        /// </summary>
        public event EventHandler CountdownFinished = (c, e) => { };

        /// <summary>
        /// Null when the form was built without a toolbar.
        /// </summary>
        public PictureBox AudioFeedbackControl
        {
            get
            {
                if (this.toolBar == null)
                    return null;
                return this.toolBar.AudioVuMeter;
            }
        }

        public bool ToolbarVisible
        {
            get
            {
                return this.toolBar != null && this.toolBar.Visible;
            }
        }

        public Screen PreferredScreen { get; set; }

        /// <summary>
        /// The two flags decide whether the toolbar and gripper forms exist at all; every later use
        /// checks them for null.
        /// </summary>
        public RecBackgroundForm(bool hasToolbar, bool hasGripper)
        {
            this.InitializeComponent();
            this.Icon = ResMgr.Table.AppIcon;
            this.DisableUserClose = true;
            this.PreferredScreen = Screen.PrimaryScreen;
            // Double buffering is turned on except on XP or older systems.
            this.DoubleBuffered = !SystemOperation.IsXPorOlder();
            // Covering the union of all screens lets the region sit on any monitor in client
            // coordinates.
            this.Bounds = ScreenHelper.GetAllScreenBounds();
            this.TopMost = true;
            Zenvitor.WinAPI.WindowShape.Follow(this);
            this.ShowAnimatingBorder = true;
            this.ShowCountdown = true;
            this.AutoShowToolbar = true;
            // The webcam player fills the camera box; OnToolbarSelectedCamChanged later finds it
            // by type.
            this.cameraShowBox.Controls.Add(new UCWebcamPlayer() { Dock = DockStyle.Fill, Margin = Padding.Empty, Padding = Padding.Empty, Transparent = true });
            this.cameraShowBox.ParentBounds = this.Bounds;
            if (hasToolbar)
                this.CreateToolbar();
            if (hasGripper)
                this.CreateMovingGripper();
            // Bound here, before the form is shown, so Rec events can arrive at any point in its
            // life.
            this.BindRecEvents();
        }

        public void ShowToolbar(bool show = true)
        {
            if (this.toolBar != null)
            {
                if (show)
                {
                    this.toolBar.Visible = true;
                    this.toolBar.BringToFront();
                }
                else
                    this.toolBar.Visible = false;
            }
        }

        /// <summary>
        /// Takes a rectangle in screen coordinates. For example, with the form at (-1920, 0), a
        /// screen point (100, 50) becomes client (2020, 50).
        /// </summary>
        public void SetRecRegion(Rectangle rect)
        {
            rect.Location = this.PointToClient(rect.Location);
            this.RecRegion = rect;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        
            // LimeGreen (50, 205, 50) shifted by one in each channel gives (49, 206, 49); this
            // colour is then used as the TransparencyKey.
            this.BackColor =  Color.FromArgb(Color.LimeGreen.R - 1, Color.LimeGreen.G + 1,
        Color.LimeGreen.B - 1);
            this.TransparencyKey = this.BackColor;
            // The window shape includes the camera box bounds, so any change to its visibility or
            // position must reshape the window.
            this.cameraShowBox.VisibleChanged += this.OnCameraShowBoxChanged;
            this.cameraShowBox.LocationChanged += (sender, args) => this.UpdateShape();
            this.UpdateShape();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Without a countdown the toolbar is placed at once, and CountdownFinished is not
            // raised on this path.
            if (this.ShowCountdown)
            {
                this.countingDown = true;
                this.ShowCountdownForm();
                this.countDownTimer.Start();
            }
            else
                this.ReLocateToolbar(this.AutoShowToolbar);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // A cancelled close leaves the events, the webcam preview and the animation untouched.
            if (e.Cancel)
                return;
            this.UnBindRecEvents();
            this.countingDown = false;
            if (this.toolBar != null && this.toolBar.SelectedWebcam != null)
                RecordProcessor.StopWebcamDevicePreview(this.toolBar.SelectedWebcam);
            if (this.animateRect != null)
                this.animateRect.Stop();
        }

        /// <summary>
        /// The toolbar is closed and its field cleared; the gripper is closed, but its field keeps
        /// the reference.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (this.toolBar != null)
            {
                this.toolBar.DoClose();
                this.toolBar = null;
            }
            if (this.movingGripper == null)
                return;
            this.movingGripper.DoClose();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag starts only while recording, with the border shown and moving enabled in the
            // config. The press position and region are saved so that each move is measured from
            // them. Because the window shape is only the border ring and the camera box, presses
            // land only there.
            if (!this.recording || !this.ShowAnimatingBorder || !RecorderConfig.RecEnableMoveRegion)
                return;
            this.mouseIsDown = true;
            this.mouseDownPos = this.PointToScreen(e.Location);
            this.mouseDownRecRegion = this.RecRegion;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this.recording || !this.mouseIsDown || !RecorderConfig.RecEnableMoveRegion)
                return;
            this.MoveRecRegion(this.PointToScreen(e.Location));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The toolbar is refreshed only when a drag actually took place.
            if (this.mouseIsDown && this.toolBar != null)
                this.toolBar.UpdateEditingShow();
            this.mouseIsDown = false;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.animateRect == null)
                return;
            // The last argument is true while a region drag is in progress.
            this.animateRect.Draw(e.Graphics, this.RecRegion, this.recording && this.mouseIsDown);
        }

        /// <summary>
        /// With a 1000 ms interval and countDown at 3, the ticks show 2, 1 and 0, and the third
        /// tick, about three seconds in, ends the countdown.
        /// </summary>
        private void countDownTimer_Tick(object sender, EventArgs e)
        {
            --this.countDown;
            if (this.countDownForm != null)
                this.countDownForm.UpdateCountdown(this.countDown);
            if (this.countDown > 0)
                return;
            this.countDownTimer.Stop();
            // Blocks the UI thread for 300 ms before the toolbar is placed and the countdown form
            // closed.
            System.Threading.Thread.Sleep(300);
            if (this.toolBar != null)
                this.ReLocateToolbar(this.AutoShowToolbar);
            this.countingDown = false;
            if (this.countDownForm != null)
            {
                this.countDownForm.DoClose();
                this.countDownForm = null;
            }
            // Raised last, after countingDown is cleared and the countdown form is gone.
            this.CountdownFinished(this, EventArgs.Empty);
        }

        private void ShowCountdownForm()
        {
            this.countDownForm = new RecCountdownForm();
            this.countDownForm.Owner = this;
            this.countDownForm.TopMost = true;
            // Centered mode covers this form's monitor, or the primary monitor before a handle
            // exists; otherwise the countdown form covers the region, converted to screen
            // coordinates with Left/Top.
            if (this.CountDownCenterScreen)
                this.countDownForm.Bounds = this.IsHandleCreated ? Screen.FromHandle(this.Handle).Bounds : Screen.PrimaryScreen.Bounds;
            else
                this.countDownForm.Bounds = new Rectangle(this.Left + this.RecRegion.Left, this.Top + this.RecRegion.Top, this.RecRegion.Width, this.RecRegion.Height);
            this.countDownForm.Show();
            // Shows the starting value at once; the first tick comes a second later.
            this.countDownForm.UpdateCountdown(this.countDown);
        }

        private void OnRecRegionSet()
        {
            // The border animator is created once, and only if ShowAnimatingBorder is true when
            // the region is first set.
            if (this.ShowAnimatingBorder && this.animateRect == null)
                this.animateRect = new AnimateRectangle(this);
            if (this.toolBar != null)
            {
                // The toolbar receives the region in screen coordinates.
                this.toolBar.EditRegion = new Rectangle(this.Left + this.RecRegion.Left, this.Top + this.recRegion.Top, this.RecRegion.Width, this.RecRegion.Height);
                // The toolbar and gripper are placed again, each keeping its current visibility.
                this.ReLocateToolbar(this.toolBar.Visible);
            }
            if (this.movingGripper != null)
                this.ReLocateGrippoer(this.movingGripper.Visible);
            // The camera box now gets the region, in client coordinates, as its parent bounds,
            // replacing the whole-form bounds set in the constructor.
            this.cameraShowBox.ParentBounds = this.RecRegion;
            this.UpdateShape();
        }

        // Mono ignores TransparencyKey: only the border around the region and the camera box belong to the window
        private void UpdateShape()
        {
            // The shape starts empty, so no part of the window exists unless it is added below.
            Region shape = new Region(Rectangle.Empty);
            if (this.ShowAnimatingBorder && !this.RecRegion.IsEmpty)
            {
                // Growing the region and then removing its inside leaves a ring BorderWidth pixels
                // wide. For example, if BorderWidth were 3, a region at (10, 10) sized 100x80
                // yields the outer rectangle (7, 7, 106, 86) minus the inner one.
                shape.Union(Rectangle.Inflate(this.RecRegion, AnimateRectangle.BorderWidth, AnimateRectangle.BorderWidth));
                shape.Exclude(this.RecRegion);
            }
            // The camera box is added as a separate piece of the shape.
            if (this.cameraShowBox.Visible)
                shape.Union(this.cameraShowBox.Bounds);
            this.Region = shape;
        }

        private void CreateToolbar()
        {
            this.toolBar = new VideoRecControlForm();
            // Starts centered horizontally, two toolbar heights above the bottom of the all-screen
            // bounds, and hidden until ReLocateToolbar shows it.
            this.toolBar.Location = new Point(this.Bounds.Left + this.Bounds.Width / 2 - this.toolBar.Width / 2, this.Bounds.Bottom - this.toolBar.Height * 2);
            this.toolBar.Visible = false;
            this.toolBar.Owner = this;
            this.toolBar.StartPosition = FormStartPosition.Manual;
            this.toolBar.EditRegion = new Rectangle(this.Left + this.RecRegion.Left, this.Top + this.recRegion.Top, this.RecRegion.Width, this.RecRegion.Height);
            // Webcam selection in the toolbar drives the preview box through this handler.
            this.toolBar.SelectedWebcamChanged += this.OnToolbarSelectedCamChanged;
        }

        private void OptimizeCameraResolution(WebCamDevice device)
        {
            // Devices with no listed properties are left at their current resolution.
            if (device == null || device.DeviceProperties == null || device.DeviceProperties.Length == 0)
                return;
            int halfRegionWidth = this.RecRegion.Width / 2;
            // The target width is half the region width clamped to 320..480. For example, a
            // 1200-wide region gives 600, which becomes 480.
            int width = halfRegionWidth > 480 ? 480 : (halfRegionWidth < 320 ? 320 : halfRegionWidth);
            int smallestDifference = int.MaxValue;
            WebCamDevice.DeviceProperty closestProperty = null;
            foreach (WebCamDevice.DeviceProperty property in device.DeviceProperties)
            {
                int difference = Math.Abs(property.FrameSize.Width - width);
                // The strict comparison keeps the first of equally close sizes; with target 480,
                // frame widths 320 and 640 both differ by 160, so 320 is kept.
                if (difference < smallestDifference)
                {
                    closestProperty = property;
                    smallestDifference = difference;
                }
            }
            if (closestProperty == null)
                return;
            device.ChangeResolution(closestProperty.Index);
        }

        private void OnToolbarSelectedCamChanged(object sender, VideoRecControlForm.SelectedWebcamChangedEventArgs args)
        {
            // The old preview is stopped before the new one starts.
            if (args.OldDevice != null)
                RecordProcessor.StopWebcamDevicePreview(args.OldDevice);
            if (args.NewDevice != null)
            {
                args.NewDevice.WebcamPlayer = this.cameraShowBox.Controls.OfType<UCWebcamPlayer>().FirstOrDefault<UCWebcamPlayer>();
                RecordProcessor.StartWebcamDevicePreview(args.NewDevice, true);
            }
            // Showing or hiding the box fires OnCameraShowBoxChanged, which reshapes the window.
            this.cameraShowBox.Visible = args.NewDevice != null;
        }

        private void OnCameraShowBoxChanged(object sender, EventArgs e)
        {
            this.UpdateShape();
            if (this.cameraShowBox.Visible)
                this.log.InfoFormat("Camera box shown at {0}, {1}; {2}, {3}.", new object[4]{ this.cameraShowBox.Left, this.cameraShowBox.Top, this.cameraShowBox.Width, this.cameraShowBox.Height});
            else
                this.log.Info("Camera box hided.");
        }

        private void ReLocateToolbar(bool visible)
        {
            if (this.toolBar == null)
                return;
            // Uses the toolbar's current monitor if it has a handle, otherwise PreferredScreen,
            // and falls back to the primary screen.
            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
            if (this.toolBar.IsHandleCreated)
                screenBounds = Screen.FromHandle(this.toolBar.Handle).Bounds;
            else if (this.PreferredScreen != null)
                screenBounds = this.PreferredScreen.Bounds;
            // Centers the toolbar on the region horizontally; the region is in client coordinates,
            // so Left/Top are added when the location is set.
            int x = this.RecRegion.Left + this.RecRegion.Width / 2 - this.toolBar.Width / 2;
            int belowTop = this.RecRegion.Bottom + 12;
            // Tries below the region with a 12-pixel gap. For example, with Top 0, region bottom
            // 900, toolbar height 40 and screen bottom 1080: 912 + 40 <= 1080, so the toolbar goes
            // to y 912.
            if (belowTop + this.toolBar.Height + this.Top <= screenBounds.Bottom)
            {
                this.toolBar.Location = new Point(x + this.Left, belowTop + this.Top);
                this.toolBar.Visible = visible;
            }
            else
            {
                // If below does not fit, it tries above. For example, with region top 100: 100 -
                // 12 - 40 = 48, which is at least the screen top of 0, so the toolbar goes to y
                // 48.
                int aboveTop = this.RecRegion.Top - 12 - this.toolBar.Height;
                if (aboveTop + this.Top >= screenBounds.Top)
                {
                    this.toolBar.Location = new Point(x + this.Left, aboveTop + this.Top);
                    this.toolBar.Visible = visible;
                }
                else
                {
                    this.toolBar.Left = x + this.Left;
                    // When neither position fits, the toolbar sits three toolbar heights above the
                    // bottom of the chosen screen.
                    this.toolBar.Top = screenBounds.Bottom - this.toolBar.Height * 3;
                    this.toolBar.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Cursor position at the press, in screen coordinates.
        /// </summary>
        private Point mouseDownPos = Point.Empty;

        /// <summary>
        /// Region at the press, in client coordinates.
        /// </summary>
        private Rectangle mouseDownRecRegion = Rectangle.Empty;

        private void MoveRecRegion(Point curMousePos)
        {
            Rectangle allScreenBounds = ScreenHelper.GetAllScreenBounds();
            Point screenLocation = this.PointToScreen(this.mouseDownRecRegion.Location);
            // Moves the saved start location by the cursor's total movement since the press.
            screenLocation.Offset(curMousePos.X - this.mouseDownPos.X, curMousePos.Y - this.mouseDownPos.Y);
            // Clamps the region fully inside the all-screen bounds. For example, with bounds
            // 0..1920, width 800, start x 1000 and a +300 drag, 1300 + 800 exceeds 1920, so x
            // becomes 1120. The right-edge check runs after the left-edge check, so it decides the
            // result when the region is wider than the bounds.
            if (screenLocation.X < allScreenBounds.Left)
                screenLocation.X = allScreenBounds.Left;
            if (screenLocation.X + this.RecRegion.Width > allScreenBounds.Right)
                screenLocation.X = allScreenBounds.Right - this.RecRegion.Width;
            if (screenLocation.Y < allScreenBounds.Top)
                screenLocation.Y = allScreenBounds.Top;
            if (screenLocation.Y + this.RecRegion.Height > allScreenBounds.Bottom)
                screenLocation.Y = allScreenBounds.Bottom - this.RecRegion.Height;
            Point clientLocation = this.PointToClient(screenLocation);
            // Assigning RecRegion relays out the toolbar, gripper and shape; Rec then receives the
            // screen position, and Refresh repaints right away.
            this.RecRegion = new Rectangle(clientLocation, this.RecRegion.Size);
            Rec.MoveRegionLocation(screenLocation.X, screenLocation.Y);
            this.Refresh();
        }

        private void CreateMovingGripper()
        {
            this.movingGripper = new RecRegionMovingForm();
            this.movingGripper.Owner = this;
            this.movingGripper.TopMost = true;
            this.movingGripper.Visible = false;
            // This size is replaced by 45x45 whenever ReLocateGrippoer runs.
            this.movingGripper.Size = new Size(38, 37);
            this.movingGripper.MouseDown += new MouseEventHandler(this.OnGripperMouseDown);
            this.movingGripper.MouseUp += new MouseEventHandler(this.OnGripperMouseUp);
            this.movingGripper.MouseDownMoving += new EventHandler(this.OnGripperMouseDownMoving);
        }

        /// <summary>
        /// Also centers the hidden gripper on the current region.
        /// </summary>
        public void HideMovingGripper()
        {
            this.ReLocateGrippoer(false);
        }

        private void ReLocateGrippoer(bool visible)
        {
            if (this.movingGripper == null)
                return;
            this.movingGripper.Visible = visible;
            this.movingGripper.Size = new Size(45, 45);
            // Centers the gripper on the region using integer division. For example, a region at
            // (100, 100) sized 400x300 puts the gripper at client (277, 227) before it is
            // converted to screen coordinates.
            this.movingGripper.Location = this.PointToScreen(new Point(this.RecRegion.Left + (this.RecRegion.Width - this.movingGripper.Width) / 2, this.RecRegion.Top + (this.RecRegion.Height - this.movingGripper.Height) / 2));
        }

        private void OnGripperMouseDown(object sender, MouseEventArgs e)
        {
            if (this.movingGripper == null)
                return;
            this.gripperMoving = true;
            // The start bounds are converted to screen coordinates by offsetting with the form
            // location.
            this.gripperStartBounds = this.RecRegion;
            this.gripperStartBounds.Offset(this.Location);
            this.Invalidate();
            if (this.toolBar == null)
                return;
            this.toolBar.UpdateEditingShow();
        }

        private void OnGripperMouseUp(object sender, MouseEventArgs e)
        {
            if (this.gripperMoving && this.toolBar != null)
                this.toolBar.UpdateEditingShow();
            this.gripperMoving = false;
            this.Invalidate();
        }

        private void OnGripperMouseDownMoving(object sender, EventArgs e)
        {
            if (this.movingGripper == null)
                return;
            // The gripper computes the moved screen rectangle; it is converted back to client
            // coordinates for RecRegion, while Rec gets the screen position.
            Rectangle newRegion = this.movingGripper.CalculateNewRegion(this.gripperStartBounds);
            newRegion.Offset(-this.Location.X, -this.Location.Y);
            this.RecRegion = newRegion;
            Rec.MoveRegionLocation(newRegion.X + this.Location.X, newRegion.Y + this.Location.Y);
            this.Refresh();
        }

        private void BindRecEvents()
        {
            // These are static events, so they keep a reference to this form until unbound;
            // removing a handler that is not attached does nothing, which lets stop or error
            // followed by closing unbind twice.
            Rec.onStart += new Rec.onStartEventHandler(this.OnRecStart);
            Rec.onError += new Rec.onErrorEventHandler(this.OnRecError);
            Rec.onPaused += new Rec.onPausedEventHandler(this.OnRecPaused);
            Rec.onResume += new Rec.onResumeEventHandler(this.OnRecResume);
            Rec.onStopped += new Rec.onStoppedEventHandler(this.OnRecStopped);
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= new Rec.onStartEventHandler(this.OnRecStart);
            Rec.onError -= new Rec.onErrorEventHandler(this.OnRecError);
            Rec.onPaused -= new Rec.onPausedEventHandler(this.OnRecPaused);
            Rec.onResume -= new Rec.onResumeEventHandler(this.OnRecResume);
            Rec.onStopped -= new Rec.onStoppedEventHandler(this.OnRecStopped);
        }

        private void OnRecStopped(string sessionID, enumRecStopType stopType, string outputFile)
        {
            this.log.DebugFormat("OnRecStopped {0}, {1}, {2}.", sessionID, stopType, outputFile);
            // Each Rec handler logs on the calling thread and does its UI work through
            // SafeInvokeCallback.
            this.SafeInvokeCallback(() =>
            {
                this.recording = false;
                if (this.animateRect != null)
                    this.animateRect.Stop();
                this.UnBindRecEvents();
                // Closing runs OnFormClosing, which unbinds again and stops the animation.
                this.DoClose();
            });
        }

        private void OnRecResume(string identify)
        {
            this.log.DebugFormat("OnRecResume: {0}", identify);
            this.SafeInvokeCallback(() =>
            {
                // A resume during the countdown leaves the border still.
                if (this.countingDown || this.animateRect == null)
                    return;
                this.animateRect.Start();
            });
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            this.log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);
            this.SafeInvokeCallback(() =>
            {
                if (this.animateRect != null)
                    this.animateRect.Stop();
                // While paused, the gripper is shown centered on the region; gripper drags do not
                // check the recording flag.
                this.ReLocateGrippoer(true);
            });
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            this.log.DebugFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);
            this.SafeInvokeCallback(() =>
            {
                this.recording = false;
                if (this.animateRect != null)
                    this.animateRect.Stop();
                this.UnBindRecEvents();
                this.DoClose();
            });
        }

        private void OnRecStart(string identify)
        {
            this.log.DebugFormat("OnRecStart {0}.", identify);
            this.SafeInvokeCallback(() =>
            {
                this.recording = true;
                // The size-all cursor appears only when moving the region is enabled.
                this.Cursor = RecorderConfig.RecEnableMoveRegion ? Cursors.SizeAll : Cursors.Default;
                if (this.animateRect == null)
                    return;
                this.animateRect.Start();
            });
        }

        protected override void Dispose(bool disposing)
        {
            // components owns countDownTimer, so disposing it also disposes the timer.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the constructor later replaces these bounds with the full screen area,
        /// and the camera box starts hidden at 200x150.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.countDownTimer = new System.Windows.Forms.Timer(this.components);
            this.cameraShowBox = new Zenvitor.Utils.ScreenRecorder.Controls.CameraShowBox();
            ((System.ComponentModel.ISupportInitialize)(this.cameraShowBox)).BeginInit();
            this.SuspendLayout();
            // 
            // countDownTimer
            // 
            this.countDownTimer.Interval = 1000;
            this.countDownTimer.Tick += new System.EventHandler(this.countDownTimer_Tick);
            // 
            // cameraShowBox
            // 
            this.cameraShowBox.BackColor = System.Drawing.Color.Black;
            this.cameraShowBox.Location = new System.Drawing.Point(436, 88);
            this.cameraShowBox.Margin = new System.Windows.Forms.Padding(0);
            this.cameraShowBox.Name = "cameraShowBox";
            this.cameraShowBox.ParentBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cameraShowBox.Size = new System.Drawing.Size(200, 150);
            this.cameraShowBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cameraShowBox.TabIndex = 0;
            this.cameraShowBox.TabStop = false;
            this.cameraShowBox.Visible = false;
            // 
            // RecBackgroundForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(719, 262);
            this.Controls.Add(this.cameraShowBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RecBackgroundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RecordingForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.cameraShowBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
