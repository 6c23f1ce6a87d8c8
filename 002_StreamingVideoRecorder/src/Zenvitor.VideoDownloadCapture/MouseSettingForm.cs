/*
 * Runs a modal dialog for mouse-effect settings used by the screen recorder, reading from and
 * writing to Utils.ScreenRecorder.RecorderConfig. The constructor builds the controls, scales some
 * sizes for DPI, then copies the config values into the controls; OnLoad then applies localized
 * captions and lays the rows out again. Each chosen color lives in a swatch label's BackColor, and
 * a preview label paints the hot-spot circle from the trackbar value and the hot-spot swatch. Only
 * the OK button writes the controls back to the config; Cancel leaves it as it was, and the
 * outcome reaches the caller through DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public class MouseSettingForm : PopupFrameForm
    {
        #region Constructor
        public MouseSettingForm()
        {
            // Must run first, because the DPI step and the config load both touch the controls
            // created here.
            this.InitializeComponent();

            // Done before LoadConfigData so the hot-spot size is clamped against the scaled
            // trackbar Maximum rather than the designer's 100.
            this.AdjustDpiSettings();

            // Load mouse config data from config manager
            this.LoadConfigData();
        }

        #endregion

        #region Override Functions

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Captions are set after the base load and then re-laid out, since row widths depend
            // on the localized text.
            this.OnLanguageChanged();
        }

        #endregion

        #region Private Functions

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Save mouse config data to config manager
            this.SaveConfigData();

            // When the form is shown modally, assigning DialogResult closes it and hands OK back
            // to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void tkbHotSpotSize_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the numeric readout in step with the slider, then forces the preview to
            // repaint at the new size.
            lblHotSpotSizeShow.Text = tkbHotSpotSize.Value.ToString();

            lblHotSpotShow.Invalidate();
        }

        private void lblHotSpotShow_Paint(object sender, PaintEventArgs e)
        {
            // The value is a diameter in pixels, limited by the trackbar range.
            int size = tkbHotSpotSize.Value;
            Rectangle clientRect = lblHotSpotShow.ClientRectangle;
            // With the trackbar Minimum at 10 this is normally true; a non-positive size leaves
            // the preview as its plain background.
            if (size > 0)
            {
                // Draw hot spot
                SmoothingMode orgPaintMode = e.Graphics.SmoothingMode;
                // Antialiasing is switched on only for the circle and restored afterwards, so
                // later drawing on this Graphics keeps its original mode.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Brush brush = new SolidBrush(lblChoseHotSpotColor.BackColor))
                {
                    // Centers the circle in the client area; with a client width of 102 and size
                    // 30, left = 0 + 51 - 15 = 36. Integer division drops half pixels for odd
                    // sizes.
                    e.Graphics.FillEllipse(brush, clientRect.Left + clientRect.Width / 2 - size / 2, clientRect.Top + clientRect.Height / 2 - size / 2, size, size);
                }
                e.Graphics.SmoothingMode = orgPaintMode;
            }
        }

        /// <summary>
        /// Unchecking only greys out the color rows; their colors are still saved on OK.
        /// </summary>
        private void chkAnimateClicks_CheckedChanged(object sender, EventArgs e)
        {
            // Update enable status
            lblLeftColor.Enabled = lblRightColor.Enabled = lblChoseLColor.Enabled = lblChoseRColor.Enabled = chkAnimateClicks.Checked;
        }

        /// <summary>
        /// The same pattern applies to the hot-spot color, size readout and slider.
        /// </summary>
        private void chkMouseHotSpot_CheckedChanged(object sender, EventArgs e)
        {
            // Update enable status
            lblHotSpotColor.Enabled = lblHotSpotSize.Enabled = lblChoseHotSpotColor.Enabled = lblHotSpotSizeShow.Enabled = tkbHotSpotSize.Enabled = chkMouseHotSpot.Checked;
        }

        private void lblChoseLColor_Click(object sender, EventArgs e)
        {
            this.ChooseColorForLabel(ref lblChoseLColor);
        }

        private void lblChoseRColor_Click(object sender, EventArgs e)
        {
            this.ChooseColorForLabel(ref lblChoseRColor);
        }

        private void lblChoseHotSpotColor_Click(object sender, EventArgs e)
        {
            this.ChooseColorForLabel(ref lblChoseHotSpotColor);
        }

        private void lblChoseHotSpotColor_BackColorChanged(object sender, EventArgs e)
        {
            // Also fires when LoadConfigData sets the saved color, so the preview follows both
            // loading and user picks.
            lblHotSpotShow.Invalidate();
        }

        /// <summary>
        /// Shows a color picker owned by this form; only an OK result changes the swatch, which
        /// then carries the color until SaveConfigData reads it.
        /// </summary>
        private void ChooseColorForLabel(ref Label lbl)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (DialogResult.OK == colorDialog.ShowDialog(this))
                {
                    lbl.BackColor = colorDialog.Color;
                }
            }
        }

        private void AdjustDpiSettings()
        {
            // The slider's upper bound is scaled like the preview box, so the largest circle still
            // fits the scaled preview.
            this.tkbHotSpotSize.Maximum = DpiHelper.GetScaledValue(100, ScaleXY.X);
            this.lblChoseLColor.Size = this.lblChoseRColor.Size = this.lblChoseHotSpotColor.Size = this.lblHotSpotSizeShow.Size = DpiHelper.GetScaledSize(40, 18);
            this.lblHotSpotShow.Size = DpiHelper.GetScaledSize(104, 104);
        }

        /// <summary>
        /// Load mouse config data from config manager
        /// </summary>
        private void LoadConfigData()
        {
            // Animate mouse buttons
            chkAnimateBtns.Checked = Utils.ScreenRecorder.RecorderConfig.RecAnimateButtonEnabled;

            // Animate mouse clicks
            chkAnimateClicks.Checked = Utils.ScreenRecorder.RecorderConfig.RecAnimateClickEnabled;

            // Left mouse click animate color
            lblChoseLColor.BackColor = Utils.ScreenRecorder.RecorderConfig.RecAnimateLeftColor;

            // Right mouse click animate color
            lblChoseRColor.BackColor = Utils.ScreenRecorder.RecorderConfig.RecAnimateRightColor;

            // Show mouse hot spot
            chkMouseHotSpot.Checked = Utils.ScreenRecorder.RecorderConfig.RecHotspotEnabled;

            // Mouse hot spot color
            lblChoseHotSpotColor.BackColor = Utils.ScreenRecorder.RecorderConfig.RecHotspotColor;

            // Mouse hot spot size
            tkbHotSpotSize.Value = Math.Min(tkbHotSpotSize.Maximum, Math.Max(tkbHotSpotSize.Minimum, Utils.ScreenRecorder.RecorderConfig.RecHotspotSize));
            // The assignment above clamps the saved size into the slider's range, because
            // TrackBar.Value throws on values outside it; a saved 5 becomes 10. The readout is set
            // here as well, because ValueChanged does not fire when the loaded value equals the
            // current one.
            lblHotSpotSizeShow.Text = tkbHotSpotSize.Value.ToString();
        }

        /// <summary>
        /// Save mouse config data to config manager
        /// </summary>
        private void SaveConfigData()
        {
            // Animate mouse buttons
            Utils.ScreenRecorder.RecorderConfig.RecAnimateButtonEnabled = chkAnimateBtns.Checked;

            // Animate mouse clicks
            Utils.ScreenRecorder.RecorderConfig.RecAnimateClickEnabled = chkAnimateClicks.Checked;

            // Left mouse click animate color
            Utils.ScreenRecorder.RecorderConfig.RecAnimateLeftColor = lblChoseLColor.BackColor;

            // Right mouse click animate color
            Utils.ScreenRecorder.RecorderConfig.RecAnimateRightColor = lblChoseRColor.BackColor;

            // Show mouse hot spot
            Utils.ScreenRecorder.RecorderConfig.RecHotspotEnabled = chkMouseHotSpot.Checked;

            // Mouse hot spot color
            Utils.ScreenRecorder.RecorderConfig.RecHotspotColor = lblChoseHotSpotColor.BackColor;

            // Mouse hot spot size
            Utils.ScreenRecorder.RecorderConfig.RecHotspotSize = tkbHotSpotSize.Value;
        }

        /// <summary>
        /// Sizes each caption label to its text plus 4 pixels, places its swatch 1 pixel to the
        /// right, and centers the swatch vertically on the label; a label at top 89 with height 24
        /// and a swatch of height 18 gives a swatch top of 89 + 12 - 9 = 92.
        /// </summary>
        private void UpdateLayout()
        {
            // Layout is suspended so the many size and position changes are applied in one pass at
            // ResumeLayout.
            this.SuspendLayout();

            this.lblLeftColor.Height = this.lblRightColor.Height = this.lblHotSpotColor.Height = this.lblHotSpotSize.Height = DpiHelper.GetScaledValue(24, ScaleXY.Y);

            this.lblLeftColor.Width = this.lblLeftColor.PreferredWidth + 4;
            this.lblChoseLColor.Left = this.lblLeftColor.Right + 1;

            this.lblRightColor.Width = this.lblRightColor.PreferredWidth + 4;
            this.lblChoseRColor.Left = this.lblRightColor.Right + 1;

            this.lblHotSpotColor.Width = this.lblHotSpotColor.PreferredWidth + 4;
            this.lblChoseHotSpotColor.Left = this.lblHotSpotColor.Right + 1;

            this.lblHotSpotSize.Width = this.lblHotSpotSize.PreferredWidth + 4;
            this.lblHotSpotSizeShow.Left = this.lblHotSpotSize.Right + 1;

            this.lblChoseLColor.Top = this.lblLeftColor.Top + this.lblLeftColor.Height / 2 - this.lblChoseLColor.Height / 2;
            this.lblChoseRColor.Top = this.lblRightColor.Top + this.lblRightColor.Height / 2 - this.lblChoseRColor.Height / 2;
            this.lblChoseHotSpotColor.Top = this.lblHotSpotColor.Top + this.lblHotSpotColor.Height / 2 - this.lblChoseHotSpotColor.Height / 2;
            this.lblHotSpotSizeShow.Top = this.lblHotSpotSize.Top + this.lblHotSpotSize.Height / 2 - this.lblHotSpotSizeShow.Height / 2;

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            // Each caption comes from Lang.Get by key; the designer texts are placeholders that
            // this overwrites.
            this.Text = Lang.Get("rec_mouse_settings");

            this.chkAnimateBtns.TextStr = Lang.Get("rec_options_AnimateMouseButtons");
            this.chkAnimateClicks.TextStr = Lang.Get("rec_options_AnimateMouseClicks");
            this.lblLeftColor.Text = Lang.Get("rec_options_LeftMouseClickColor");
            this.lblRightColor.Text = Lang.Get("rec_options_RightMouseClickColor");
            this.chkMouseHotSpot.TextStr = Lang.Get("rec_options_ShowMouseHotspot");
            this.lblHotSpotColor.Text = Lang.Get("rec_options_MouseHotspotColor");
            this.lblHotSpotSize.Text = Lang.Get("rec_options_MouseHotspotSize");
            this.btnOk.TextStr = Lang.Get("ok");
            this.btnCancel.TextStr = Lang.Get("cancel");

            // Must follow the text updates, because PreferredWidth is measured from the current
            // caption.
            this.UpdateLayout();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Controls.CustomCheckBox chkAnimateBtns;
        private Controls.CustomCheckBox chkAnimateClicks;
        private Controls.CustomCheckBox chkMouseHotSpot;
        private Label lblLeftColor;
        private Label lblRightColor;
        private Label lblHotSpotColor;
        private Label lblHotSpotSize;
        private TrackBar tkbHotSpotSize;
        private Label lblChoseLColor;
        private Label lblChoseRColor;
        private Label lblChoseHotSpotColor;
        private Label lblHotSpotSizeShow;
        private Panel pnlBottom;
        private Controls.RoundButton btnOk;
        private Controls.RoundButton btnCancel;
        private Label lblHotSpotShow;

        /// <summary>
        /// Disposes the components container, if any, before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in 96-DPI units, rescaled by AutoScaleMode.Dpi. It sets defaults that
        /// LoadConfigData then replaces: all three checkboxes checked and the slider range 10 to
        /// 100. It also wires every event handler above.
        /// </summary>
        private void InitializeComponent()
        {
            chkAnimateBtns = new Controls.CustomCheckBox();
            chkAnimateClicks = new Controls.CustomCheckBox();
            chkMouseHotSpot = new Controls.CustomCheckBox();
            lblLeftColor = new Label();
            lblRightColor = new Label();
            lblHotSpotColor = new Label();
            lblHotSpotSize = new Label();
            tkbHotSpotSize = new TrackBar();
            lblChoseLColor = new Label();
            lblChoseRColor = new Label();
            lblChoseHotSpotColor = new Label();
            lblHotSpotSizeShow = new Label();
            pnlBottom = new Panel();
            btnOk = new Controls.RoundButton();
            btnCancel = new Controls.RoundButton();
            lblHotSpotShow = new Label();
            ((System.ComponentModel.ISupportInitialize)(tkbHotSpotSize)).BeginInit();
            pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAnimateBtns
            // 
            chkAnimateBtns.AutoSize = true;
            chkAnimateBtns.BackColor = Color.Transparent;
            chkAnimateBtns.Checked = true;
            chkAnimateBtns.Font = new Font("微软雅黑", 9F);
            chkAnimateBtns.Location = new Point(15, 40);
            chkAnimateBtns.Name = "chkAnimateBtns";
            chkAnimateBtns.Size = new Size(179, 19);
            chkAnimateBtns.TabIndex = 0;
            chkAnimateBtns.TextStr = "Animate mouse buttons";
            chkAnimateBtns.TooltipText = "";
            chkAnimateBtns.UseVisualStyleBackColor = true;
            // 
            // chkAnimateClicks
            // 
            chkAnimateClicks.AutoSize = true;
            chkAnimateClicks.BackColor = Color.Transparent;
            chkAnimateClicks.Checked = true;
            chkAnimateClicks.Font = new Font("微软雅黑", 9F);
            chkAnimateClicks.Location = new Point(15, 66);
            chkAnimateClicks.Name = "chkAnimateClicks";
            chkAnimateClicks.Size = new Size(165, 19);
            chkAnimateClicks.TabIndex = 1;
            chkAnimateClicks.TextStr = "Animate mouse clicks";
            chkAnimateClicks.TooltipText = "";
            chkAnimateClicks.UseVisualStyleBackColor = true;
            chkAnimateClicks.CheckedChanged += new EventHandler(this.chkAnimateClicks_CheckedChanged);
            // 
            // chkMouseHotSpot
            // 
            chkMouseHotSpot.AutoSize = true;
            chkMouseHotSpot.BackColor = Color.Transparent;
            chkMouseHotSpot.Checked = true;
            chkMouseHotSpot.Font = new Font("微软雅黑", 9F);
            chkMouseHotSpot.Location = new Point(15, 158);
            chkMouseHotSpot.Name = "chkMouseHotSpot";
            chkMouseHotSpot.Size = new Size(166, 19);
            chkMouseHotSpot.TabIndex = 2;
            chkMouseHotSpot.TextStr = "Show mouse hot spot";
            chkMouseHotSpot.TooltipText = "";
            chkMouseHotSpot.UseVisualStyleBackColor = true;
            chkMouseHotSpot.CheckedChanged += new EventHandler(this.chkMouseHotSpot_CheckedChanged);
            // 
            // lblLeftColor
            // 
            lblLeftColor.AutoSize = true;
            lblLeftColor.BackColor = Color.Transparent;
            lblLeftColor.Location = new Point(31, 89);
            lblLeftColor.Name = "lblLeftColor";
            lblLeftColor.Size = new Size(145, 17);
            lblLeftColor.TabIndex = 3;
            lblLeftColor.Text = "Left click animate color:";
            lblLeftColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblRightColor
            // 
            lblRightColor.AutoSize = true;
            lblRightColor.BackColor = Color.Transparent;
            lblRightColor.Location = new Point(31, 115);
            lblRightColor.Name = "lblRightColor";
            lblRightColor.Size = new Size(154, 17);
            lblRightColor.TabIndex = 4;
            lblRightColor.Text = "Right click animate color:";
            lblRightColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHotSpotColor
            // 
            lblHotSpotColor.AutoSize = true;
            lblHotSpotColor.BackColor = Color.Transparent;
            lblHotSpotColor.Location = new Point(31, 181);
            lblHotSpotColor.Name = "lblHotSpotColor";
            lblHotSpotColor.Size = new Size(138, 17);
            lblHotSpotColor.TabIndex = 5;
            lblHotSpotColor.Text = "Mouse hot spot color:";
            lblHotSpotColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHotSpotSize
            // 
            lblHotSpotSize.AutoSize = true;
            lblHotSpotSize.BackColor = Color.Transparent;
            lblHotSpotSize.Location = new Point(31, 209);
            lblHotSpotSize.Name = "lblHotSpotSize";
            lblHotSpotSize.Size = new Size(130, 17);
            lblHotSpotSize.TabIndex = 6;
            lblHotSpotSize.Text = "Mouse hot spot size:";
            lblHotSpotSize.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tkbHotSpotSize
            // 
            tkbHotSpotSize.Location = new Point(15, 241);
            tkbHotSpotSize.Maximum = 100;
            tkbHotSpotSize.Minimum = 10;
            tkbHotSpotSize.Name = "tkbHotSpotSize";
            tkbHotSpotSize.Size = new Size(235, 45);
            tkbHotSpotSize.TabIndex = 7;
            tkbHotSpotSize.TickStyle = TickStyle.None;
            tkbHotSpotSize.Value = 10;
            tkbHotSpotSize.ValueChanged += new EventHandler(this.tkbHotSpotSize_ValueChanged);
            // 
            // lblChoseLColor
            // 
            lblChoseLColor.BackColor = Color.White;
            lblChoseLColor.BorderStyle = BorderStyle.FixedSingle;
            lblChoseLColor.Cursor = Cursors.Hand;
            lblChoseLColor.Location = new Point(201, 89);
            lblChoseLColor.Name = "lblChoseLColor";
            lblChoseLColor.Size = new Size(40, 18);
            lblChoseLColor.TabIndex = 8;
            lblChoseLColor.TextAlign = ContentAlignment.MiddleLeft;
            lblChoseLColor.Click += new EventHandler(this.lblChoseLColor_Click);
            // 
            // lblChoseRColor
            // 
            lblChoseRColor.BorderStyle = BorderStyle.FixedSingle;
            lblChoseRColor.Cursor = Cursors.Hand;
            lblChoseRColor.Location = new Point(199, 116);
            lblChoseRColor.Name = "lblChoseRColor";
            lblChoseRColor.Size = new Size(40, 18);
            lblChoseRColor.TabIndex = 9;
            lblChoseRColor.TextAlign = ContentAlignment.MiddleLeft;
            lblChoseRColor.Click += new EventHandler(this.lblChoseRColor_Click);
            // 
            // lblChoseHotSpotColor
            // 
            lblChoseHotSpotColor.BorderStyle = BorderStyle.FixedSingle;
            lblChoseHotSpotColor.Cursor = Cursors.Hand;
            lblChoseHotSpotColor.Location = new Point(197, 182);
            lblChoseHotSpotColor.Name = "lblChoseHotSpotColor";
            lblChoseHotSpotColor.Size = new Size(40, 18);
            lblChoseHotSpotColor.TabIndex = 10;
            lblChoseHotSpotColor.TextAlign = ContentAlignment.MiddleLeft;
            lblChoseHotSpotColor.BackColorChanged += new EventHandler(this.lblChoseHotSpotColor_BackColorChanged);
            lblChoseHotSpotColor.Click += new EventHandler(this.lblChoseHotSpotColor_Click);
            // 
            // lblHotSpotSizeShow
            // 
            lblHotSpotSizeShow.BorderStyle = BorderStyle.FixedSingle;
            lblHotSpotSizeShow.Location = new Point(192, 209);
            lblHotSpotSizeShow.Name = "lblHotSpotSizeShow";
            lblHotSpotSizeShow.Padding = new Padding(0, 1, 0, 0);
            lblHotSpotSizeShow.Size = new Size(40, 18);
            lblHotSpotSizeShow.TabIndex = 11;
            lblHotSpotSizeShow.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = Color.FromArgb(249, 249, 249);
            pnlBottom.Controls.Add(btnOk);
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 300);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(424, 56);
            pnlBottom.TabIndex = 12;
            // 
            // btnOk
            // 
            btnOk.AutoWidth = false;
            btnOk.BackColor = Color.Transparent;
            btnOk.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;
            btnOk.DownImage = null;
            btnOk.Font = new Font("微软雅黑", 9F);
            btnOk.HoverImage = null;
            btnOk.HPadding = 32;
            btnOk.ImageSize = new Size(0, 0);
            btnOk.Location = new Point(152, 10);
            btnOk.Name = "btnOk";
            btnOk.NormalImage = null;
            btnOk.Size = new Size(124, 34);
            btnOk.TabIndex = 13;
            btnOk.TextStr = "OK";
            btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.AutoWidth = false;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.ColorStyle = RoundButton.ButtonColorStyle.HollowedCancel;
            btnCancel.DownImage = null;
            btnCancel.Font = new Font("微软雅黑", 9F);
            btnCancel.HoverImage = null;
            btnCancel.HPadding = 32;
            btnCancel.ImageSize = new Size(0, 0);
            btnCancel.Location = new Point(286, 10);
            btnCancel.Name = "btnCancel";
            btnCancel.NormalImage = null;
            btnCancel.Size = new Size(124, 34);
            btnCancel.TabIndex = 14;
            btnCancel.TextStr = "Cancel";
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblHotSpotShow
            // 
            lblHotSpotShow.BackColor = Color.LightGray;
            lblHotSpotShow.BorderStyle = BorderStyle.FixedSingle;
            lblHotSpotShow.Location = new Point(287, 182);
            lblHotSpotShow.Name = "lblHotSpotShow";
            lblHotSpotShow.Size = new Size(104, 104);
            lblHotSpotShow.TabIndex = 15;
            lblHotSpotShow.Paint += new PaintEventHandler(this.lblHotSpotShow_Paint);
            // 
            // MouseSettingForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(424, 356);
            ControlBox = false;
            Controls.Add(lblHotSpotShow);
            Controls.Add(tkbHotSpotSize);
            Controls.Add(lblHotSpotSizeShow);
            Controls.Add(chkAnimateBtns);
            Controls.Add(lblChoseHotSpotColor);
            Controls.Add(chkAnimateClicks);
            Controls.Add(lblChoseRColor);
            Controls.Add(chkMouseHotSpot);
            Controls.Add(pnlBottom);
            Controls.Add(lblChoseLColor);
            Controls.Add(lblHotSpotColor);
            Controls.Add(lblLeftColor);
            Controls.Add(lblHotSpotSize);
            Controls.Add(lblRightColor);
            Margin = new Padding(6);
            MaximumSize = new Size(0, 0);
            Name = "MouseSettingForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "MouseSettingForm";
            ((System.ComponentModel.ISupportInitialize)(tkbHotSpotSize)).EndInit();
            pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
