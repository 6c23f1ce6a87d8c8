/*
 * Shows a modal trial reminder. It states the days left, or that the trial has expired, lists the
 * trial limitations and benefits, and offers register, purchase and continue actions. WarnTrial
 * creates the form. The constructor applies fonts and images, then OnLanguageChanged fills in the
 * localized texts, splits them around numbers shown in HighlightableLabel pieces, and sizes the
 * window last. The register path closes with OK only when RegisterMgr.IsRegistered is true
 * afterwards; the close button, the cancel button and an unregistered return close with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public class TrialReminderForm : RegisterBaseForm 
    {     
        /// <summary>
        /// Returns the result of ShowDialog. If the caller is null, hidden or minimized, the form
        /// is centered on the screen and shown without an owner argument; otherwise it is centered
        /// on the caller and shown modally over it.
        /// </summary>
        public static DialogResult WarnTrial(Form caller)
        {
            TrialReminderForm form = new TrialReminderForm();
            form.Owner = caller;
            // The null test comes first, so a null caller never reaches the Visible or WindowState
            // checks.
            if (form.Owner == null || !(form.Owner.Visible) || form.Owner.WindowState == FormWindowState.Minimized)
            {
                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterParent;
                return form.ShowDialog(caller);
            }
        }

        /// <summary>
        /// The constructor is private, so WarnTrial is the only way in. Fonts are set before
        /// OnLanguageChanged because UpdateLayout measures label sizes that depend on those fonts.
        /// </summary>
        private TrialReminderForm()
        {
            InitializeComponent();
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The designer makes the form TopMost; raising it again once shown keeps it above the
            // owner.
            BringToFront();
        }

        protected override void OnCloseButtonClicked()
        {
            base.OnCloseButtonClicked();
            // Gives an explicit Cancel, so the caller treats closing the window the same as
            // declining.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // Opens the purchase page and sets no DialogResult, so the reminder stays open.
            FileManager.OpenWebUrl(Urls.Purchase);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Saves and clears TopMost, then hides this form so it cannot cover the register UI.
            // Only the RegisterForm branch puts TopMost back, through its FormClosed handler.
            bool topMosted = this.TopMost;
            this.TopMost = false;
            this.Hide();
            if (Account.UseAccount)
            {
                Account.Display();
            }
            else
            {
                RegisterForm form = new RegisterForm();
                form.FormClosed += (c, h) => this.TopMost = topMosted;
                // The register dialog is owned by the caller, not by this form, which is hidden at
                // this point.
                form.ShowDialog(this.Owner);
            }

            // Setting DialogResult on a modal form closes it, so the result reflects the
            // registration state once the register UI returns.
            if (RegisterMgr.IsRegistered)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void lnkLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Purchase);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #region Private methods

        /// <summary>
        /// When zero or fewer days remain, it shows the expired text in red and stops. Otherwise it
        /// splits the localized sentence around "{0}" so the day count is drawn as its own piece.
        /// </summary>
        private void ShowTrialDaysLeft()
        {
            int trialDaysLeft = RegisterMgr.GetTrialDaysLeft();
            if (trialDaysLeft <= 0)
            {
                lblTitleRemind.SetTexts(new string[] { Lang.Get("trial_expired") }, null);
                lblTitleRemind.NormalForeColor = Color.Red;
                return;
            }
            else lblTitleRemind.NormalForeColor = Color.FromArgb(102, 102, 102);
            //first=You still have {0}
            //second= days of trial

            string key = "{0}";
            string lang = Lang.Get("trial_days_left");//"You still have {0} days of trial"
            int i = lang.IndexOf(key);
            // With no "{0}" in the translation, the text is shown as is, without the number.
            if (i == -1)//word order sensitive
            {
                lblTitleRemind.Text = lang;
                return;
            }
            string val = trialDaysLeft.ToString();
            // For "You still have {0} days of trial" and 5 days: i = 15, and the pieces are "You
            // still have " and " days of trial", with "5" between them.
            lblTitleRemind.SetTexts(new string[] { lang.Substring(0, i), lang.Substring(i + key.Length) }, new string[] { val });
        }

        private void LoadVisualStyles()
        {
            this.Icon = ResMgr.Table.AppIcon;
            this.Font = Fonts.Font12;
            lblTitleRemind.Font = Fonts.Font12;
            lblLimitTitle.Font = lblBenefitTitle.Font = Fonts.Font14Bold;
            this.btnRegister.Font = btnPurchase.Font = btnCancel.Font = Fonts.Font12;
            picIcon.Image = ResMgr.Table.Trial;
            picAward.Image = ResMgr.Table.Award;
            picTick1.Image = picTick2.Image = picTick3.Image = picTick4.Image = picTick5.Image = ResMgr.Table.Tick;
            picInvalid1.Image = picInvalid2.Image = picInvalid3.Image = ResMgr.Table.Invalid;
            lblLimit1.BackColor = lblLimit2.BackColor = lblLimit3.BackColor = Color.White;
        }

        /// <summary>
        /// Centers each label vertically on its icon and sets the form width from the widest
        /// limitation label.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();
            // For example, a tick at Top 186, Height 16, and a label PreferredHeight of 15 give
            // 186 + 1/2 = 186 after integer division.
            lblBenefit1.Top = picTick1.Top + (picTick1.Height - lblBenefit1.PreferredHeight) / 2;
            lblBenefit2.Top = picTick2.Top + (picTick2.Height - lblBenefit2.PreferredHeight) / 2;
            lblBenefit3.Top = picTick3.Top + (picTick3.Height - lblBenefit3.PreferredHeight) / 2;
            lblBenefit4.Top = picTick4.Top + (picTick4.Height - lblBenefit4.PreferredHeight) / 2;
            lblBenefit5.Top = picTick5.Top + (picTick5.Height - lblBenefit5.PreferredHeight) / 2;
            lblLimit1.Top = picInvalid1.Top + (picInvalid1.Height - lblLimit1.Height) / 2;
            lblLimit2.Top = picInvalid2.Top + (picInvalid2.Height - lblLimit2.Height) / 2;
            lblLimit3.Top = picInvalid3.Top + (picInvalid3.Height - lblLimit3.Height) / 2;
            // For limit rights of 420, 500 and 380 at unscaled values: 500 + 32 = 532, which is
            // below 610, so the width becomes 610.
            int width = Math.Max(lblLimit1.Right, Math.Max(lblLimit2.Right, lblLimit3.Right));
            width += DpiHelper.GetScaledValue(32, ScaleXY.X);
            int minWidth = DpiHelper.GetScaledValue(610, ScaleXY.X);
            if (width < minWidth)
            {
                width = minWidth;
            }

            this.Width = width;
            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            // Clears the title bar text.
            this.Text = "";

            //this label should be set before layout is updated.
            lblLimitTitle.Text = Lang.Get("trial_limitations_title");  
            lblBenefitTitle.Text = Lang.Get("trial_benefits");
            lblBenefit1.Text = Lang.Get("trial_benefits1");
            lblBenefit2.Text = Lang.Get("trial_benefits2");
            lblBenefit3.Text = Lang.Get("trial_benefits3");
            lblBenefit4.Text = Lang.Get("trial_benefits4");
            lblBenefit5.Text = Lang.Get("trial_benefits5");

            btnRegister.TextStr = Lang.Get("register");
            btnPurchase.TextStr = Lang.Get("button_purchase");
            // The cancel button reads "evaluate" while trial days remain, and "cancel" once they
            // are gone.
            btnCancel.TextStr = RegisterMgr.GetTrialDaysLeft() > 0 ? Lang.Get("button_evaluate") : Lang.Get("cancel");
            lnkLearnMore.Text = Lang.Get("learn_more");

            // Any exception from the three limit setters is discarded, so those labels keep their
            // previous text and the dialog still opens.
            try
            {
                SetLimit1Text();
                SetLimit2Text();
                SetLimit3Text();
            }
            catch { }

            // Runs last, because UpdateLayout measures the final label texts.
            ShowTrialDaysLeft();
            UpdateLayout();
        }

        //lblLimit1: lang "trial_limitation_convert" is "{0}% of MP3 {1} minutes",{0}:30 and {1}:1
        //the number words order depends upon different language setting
        //so i change the {0} into "30%", {1} into "1"
        //if format is wrong, use text directly.
        private void SetLimit1Text()
        {
            // Locates the literal "30%" and the first "1" in the translation, then splits the text
            // into three pieces around them. The values are always passed as "30%" and then "1".
            string lang = Lang.Get("trial_limitation_convert");
            int i = lang.IndexOf("30%"), j = lang.IndexOf("1");
            int first = i < j ? i : j;
            int second = i > j ? i : j;
            // If either marker is missing, the whole text is shown as one plain piece.
            if (first == -1 || second == -1)
            {
                lblLimit1.SetTexts(new string[] { lang }, null);
                return;
            }
            // For "30% of MP3 1 minutes": first = 0, second = 11, and the pieces are "", " of MP3
            // " and " minutes".
            lblLimit1.SetTexts(new string[] { lang.Substring(0, first), 
                lang.Substring(first + 3, second - first - 3), lang.Substring(second + 1) }, new string[] { "30%", "1" });           
        }

        //first limitation2=Full recording now limited within {0} minutes . {0}:3
        private void SetLimit2Text()
        {
            // Splits at the first "3". For "Full recording now limited within 3 minutes", the
            // pieces are the text before it and " minutes", with "3" between them.
            string lang = Lang.Get("recording_trial_limitation1");
            int i = lang.IndexOf("3");
            if (i == -1)
            {
                lblLimit2.SetTexts(new string[] { lang }, null);
                return;
            }
            // A trailing "3" leaves no text after it, so only the leading piece is passed.
            if (i < lang.Length - 1)
                lblLimit2.SetTexts(new string[] { lang.Substring(0, i), lang.Substring(i + 1) }, new string[] { "3" });
            else
                lblLimit2.SetTexts(new string[] { lang.Substring(0, i) }, new string[] { "3" });
        }

        //first limitation3=Full file save unavailable
        private void SetLimit3Text()
        {
            // This limitation has no number, so it is shown as a single plain piece.
            lblLimit3.SetTexts(new string[] { Lang.Get("recording_trial_limitation2") }, null);
        }
        #endregion

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // While the form is disabled, its background is painted solid red over the base
            // painting.
            if (!Enabled)
            {
                e.Graphics.Clear(Color.Red);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose and when it exists, then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLimitTitle = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lnkLearnMore = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnPurchase = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnRegister = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblLimit3 = new Zenvitor.VideoDownloadCapture.Controls.HighlightableLabel();
            this.lblLimit2 = new Zenvitor.VideoDownloadCapture.Controls.HighlightableLabel();
            this.lblLimit1 = new Zenvitor.VideoDownloadCapture.Controls.HighlightableLabel();
            this.picInvalid3 = new System.Windows.Forms.PictureBox();
            this.picInvalid2 = new System.Windows.Forms.PictureBox();
            this.picInvalid1 = new System.Windows.Forms.PictureBox();
            this.picAward = new System.Windows.Forms.PictureBox();
            this.picTick5 = new System.Windows.Forms.PictureBox();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.lblBenefit5 = new System.Windows.Forms.Label();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.lblTitleRemind = new Zenvitor.VideoDownloadCapture.Controls.HighlightableLabel();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLimitTitle
            // 
            this.lblLimitTitle.AutoSize = true;
            this.lblLimitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimitTitle.Location = new System.Drawing.Point(154, 32);
            this.lblLimitTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLimitTitle.Name = "lblLimitTitle";
            this.lblLimitTitle.Size = new System.Drawing.Size(33, 15);
            this.lblLimitTitle.TabIndex = 2;
            this.lblLimitTitle.Text = "Note";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.lnkLearnMore);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 412);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(610, 48);
            this.pnlBottom.TabIndex = 3;
            // 
            // lnkLearnMore
            // 
            this.lnkLearnMore.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkLearnMore.AutoSize = true;
            this.lnkLearnMore.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkLearnMore.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkLearnMore.Location = new System.Drawing.Point(12, 10);
            this.lnkLearnMore.Name = "lnkLearnMore";
            this.lnkLearnMore.Size = new System.Drawing.Size(114, 15);
            this.lnkLearnMore.TabIndex = 3;
            this.lnkLearnMore.TabStop = true;
            this.lnkLearnMore.Text = "Learn more about it";
            this.lnkLearnMore.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(168)))), ((int)(((byte)(233)))));
            this.lnkLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLearnMore_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(492, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(104, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TextStr = "Evaluate";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPurchase.AutoWidth = false;
            this.btnPurchase.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchase.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidGreen;
            this.btnPurchase.DownImage = null;
            this.btnPurchase.Font = new System.Drawing.Font("Arial", 9F);
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HoverImage = null;
            this.btnPurchase.HPadding = 32;
            this.btnPurchase.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPurchase.Location = new System.Drawing.Point(378, 0);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalImage = null;
            this.btnPurchase.Size = new System.Drawing.Size(104, 34);
            this.btnPurchase.TabIndex = 1;
            this.btnPurchase.TextStr = "Buy now";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.AutoWidth = false;
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnRegister.DownImage = null;
            this.btnRegister.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HoverImage = null;
            this.btnRegister.HPadding = 32;
            this.btnRegister.ImageSize = new System.Drawing.Size(0, 0);
            this.btnRegister.Location = new System.Drawing.Point(264, 0);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalImage = null;
            this.btnRegister.Size = new System.Drawing.Size(104, 34);
            this.btnRegister.TabIndex = 0;
            this.btnRegister.TextStr = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblBenefitTitle
            // 
            this.lblBenefitTitle.AutoSize = true;
            this.lblBenefitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefitTitle.Location = new System.Drawing.Point(154, 156);
            this.lblBenefitTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(33, 15);
            this.lblBenefitTitle.TabIndex = 5;
            this.lblBenefitTitle.Text = "Note";
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(45, 32);
            this.picIcon.Margin = new System.Windows.Forms.Padding(2);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(91, 57);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.lblLimit3);
            this.pnlContent.Controls.Add(this.lblLimit2);
            this.pnlContent.Controls.Add(this.lblLimit1);
            this.pnlContent.Controls.Add(this.picInvalid3);
            this.pnlContent.Controls.Add(this.picInvalid2);
            this.pnlContent.Controls.Add(this.picInvalid1);
            this.pnlContent.Controls.Add(this.picAward);
            this.pnlContent.Controls.Add(this.lblLimitTitle);
            this.pnlContent.Controls.Add(this.picTick5);
            this.pnlContent.Controls.Add(this.picTick4);
            this.pnlContent.Controls.Add(this.picTick3);
            this.pnlContent.Controls.Add(this.picTick2);
            this.pnlContent.Controls.Add(this.picTick1);
            this.pnlContent.Controls.Add(this.lblBenefit5);
            this.pnlContent.Controls.Add(this.lblBenefit4);
            this.pnlContent.Controls.Add(this.lblBenefit3);
            this.pnlContent.Controls.Add(this.lblBenefit2);
            this.pnlContent.Controls.Add(this.lblBenefit1);
            this.pnlContent.Controls.Add(this.lblBenefitTitle);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 42);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(610, 418);
            this.pnlContent.TabIndex = 2;
            // 
            // lblLimit3
            // 
            this.lblLimit3.BackColor = System.Drawing.Color.DarkGray;
            this.lblLimit3.HighlightForeColor = System.Drawing.Color.Red;
            this.lblLimit3.Location = new System.Drawing.Point(178, 103);
            this.lblLimit3.Name = "lblLimit3";
            this.lblLimit3.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimit3.Size = new System.Drawing.Size(150, 27);
            this.lblLimit3.TabIndex = 24;
            // 
            // lblLimit2
            // 
            this.lblLimit2.BackColor = System.Drawing.Color.DarkGray;
            this.lblLimit2.HighlightForeColor = System.Drawing.Color.Red;
            this.lblLimit2.Location = new System.Drawing.Point(178, 70);
            this.lblLimit2.Name = "lblLimit2";
            this.lblLimit2.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimit2.Size = new System.Drawing.Size(150, 27);
            this.lblLimit2.TabIndex = 23;
            // 
            // lblLimit1
            // 
            this.lblLimit1.BackColor = System.Drawing.Color.DarkGray;
            this.lblLimit1.HighlightForeColor = System.Drawing.Color.Red;
            this.lblLimit1.Location = new System.Drawing.Point(178, 36);
            this.lblLimit1.Name = "lblLimit1";
            this.lblLimit1.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimit1.Size = new System.Drawing.Size(150, 27);
            this.lblLimit1.TabIndex = 22;
            // 
            // picInvalid3
            // 
            this.picInvalid3.Location = new System.Drawing.Point(157, 114);
            this.picInvalid3.Margin = new System.Windows.Forms.Padding(2);
            this.picInvalid3.Name = "picInvalid3";
            this.picInvalid3.Size = new System.Drawing.Size(20, 20);
            this.picInvalid3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid3.TabIndex = 21;
            this.picInvalid3.TabStop = false;
            // 
            // picInvalid2
            // 
            this.picInvalid2.Location = new System.Drawing.Point(157, 86);
            this.picInvalid2.Margin = new System.Windows.Forms.Padding(2);
            this.picInvalid2.Name = "picInvalid2";
            this.picInvalid2.Size = new System.Drawing.Size(20, 20);
            this.picInvalid2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid2.TabIndex = 20;
            this.picInvalid2.TabStop = false;
            // 
            // picInvalid1
            // 
            this.picInvalid1.Location = new System.Drawing.Point(157, 58);
            this.picInvalid1.Margin = new System.Windows.Forms.Padding(2);
            this.picInvalid1.Name = "picInvalid1";
            this.picInvalid1.Size = new System.Drawing.Size(20, 20);
            this.picInvalid1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid1.TabIndex = 19;
            this.picInvalid1.TabStop = false;
            // 
            // picAward
            // 
            this.picAward.Location = new System.Drawing.Point(108, 156);
            this.picAward.Margin = new System.Windows.Forms.Padding(2);
            this.picAward.Name = "picAward";
            this.picAward.Size = new System.Drawing.Size(28, 39);
            this.picAward.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAward.TabIndex = 17;
            this.picAward.TabStop = false;
            // 
            // picTick5
            // 
            this.picTick5.Location = new System.Drawing.Point(160, 306);
            this.picTick5.Margin = new System.Windows.Forms.Padding(2);
            this.picTick5.Name = "picTick5";
            this.picTick5.Size = new System.Drawing.Size(14, 16);
            this.picTick5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick5.TabIndex = 16;
            this.picTick5.TabStop = false;
            // 
            // picTick4
            // 
            this.picTick4.Location = new System.Drawing.Point(160, 276);
            this.picTick4.Margin = new System.Windows.Forms.Padding(2);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(14, 16);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 15;
            this.picTick4.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Location = new System.Drawing.Point(160, 246);
            this.picTick3.Margin = new System.Windows.Forms.Padding(2);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(14, 16);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Location = new System.Drawing.Point(160, 216);
            this.picTick2.Margin = new System.Windows.Forms.Padding(2);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(14, 16);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick1
            // 
            this.picTick1.Location = new System.Drawing.Point(160, 186);
            this.picTick1.Margin = new System.Windows.Forms.Padding(2);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(14, 16);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // lblBenefit5
            // 
            this.lblBenefit5.AutoSize = true;
            this.lblBenefit5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit5.Location = new System.Drawing.Point(182, 310);
            this.lblBenefit5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit5.Name = "lblBenefit5";
            this.lblBenefit5.Size = new System.Drawing.Size(20, 15);
            this.lblBenefit5.TabIndex = 10;
            this.lblBenefit5.Text = "tip";
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.AutoSize = true;
            this.lblBenefit4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit4.Location = new System.Drawing.Point(182, 277);
            this.lblBenefit4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(20, 15);
            this.lblBenefit4.TabIndex = 9;
            this.lblBenefit4.Text = "tip";
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.AutoSize = true;
            this.lblBenefit3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit3.Location = new System.Drawing.Point(182, 246);
            this.lblBenefit3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(20, 15);
            this.lblBenefit3.TabIndex = 8;
            this.lblBenefit3.Text = "tip";
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.AutoSize = true;
            this.lblBenefit2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit2.Location = new System.Drawing.Point(182, 216);
            this.lblBenefit2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(20, 15);
            this.lblBenefit2.TabIndex = 7;
            this.lblBenefit2.Text = "tip";
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.AutoSize = true;
            this.lblBenefit1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit1.Location = new System.Drawing.Point(182, 187);
            this.lblBenefit1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(20, 15);
            this.lblBenefit1.TabIndex = 6;
            this.lblBenefit1.Text = "tip";
            // 
            // lblTitleRemind
            // 
            this.lblTitleRemind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.lblTitleRemind.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblTitleRemind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTitleRemind.HighlightForeColor = System.Drawing.Color.Red;
            this.lblTitleRemind.Location = new System.Drawing.Point(44, 13);
            this.lblTitleRemind.Name = "lblTitleRemind";
            this.lblTitleRemind.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTitleRemind.Size = new System.Drawing.Size(520, 18);
            this.lblTitleRemind.TabIndex = 22;
            // 
            // TrialReminderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(610, 460);
            this.Controls.Add(this.lblTitleRemind);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlContent);
            this.Margin = new System.Windows.Forms.Padding(9);
            this.MaximumSize = new System.Drawing.Size(3240, 2076);
            this.Name = "TrialReminderForm";
            this.Text = "TrialReminderForm";
            this.TopMost = true;
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLimitTitle;
        private System.Windows.Forms.Panel pnlBottom;
        private RoundButton btnCancel;
        private RoundButton btnPurchase;
        private RoundButton btnRegister;
        private Label lblBenefitTitle;
        private PictureBox picIcon;
        private Panel pnlContent;
        private HighlightableLabel lblTitleRemind;
        private PictureBox picAward;
        private LinkLabel lnkLearnMore;
        private PictureBox picTick5;
        private PictureBox picTick4;
        private PictureBox picTick3;
        private PictureBox picTick2;
        private PictureBox picTick1;
        private Label lblBenefit5;
        private Label lblBenefit4;
        private Label lblBenefit3;
        private Label lblBenefit2;
        private Label lblBenefit1;
        private PictureBox picInvalid3;
        private PictureBox picInvalid2;
        private PictureBox picInvalid1;
        private HighlightableLabel lblLimit1;
        private HighlightableLabel lblLimit3;
        private HighlightableLabel lblLimit2;
        #endregion
    }
}
