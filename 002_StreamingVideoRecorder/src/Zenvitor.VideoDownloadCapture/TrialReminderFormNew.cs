/*
 * Shows a topmost reminder dialog for a trial or lapsed license, offering to register, to buy or
 * renew, or to keep evaluating with limits. WarnTrial creates the form and returns its
 * DialogResult, which is OK only when RegisterMgr reports registration after the register flow.
 * The constructor chooses which buttons are visible from the login state and ShowPurchase, applies
 * fonts and images, and then calls OnLanguageChanged. OnLanguageChanged fills every text from
 * Lang, splits the two limit strings so their numbers are highlighted, and finishes with
 * UpdateLayout. UpdateLayout sizes the form to its widest content and places the buttons.
 */
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture {
    public class TrialReminderFormNew : RegisterBaseForm {
        
        /// <summary>
        /// If the caller is null, hidden or minimized, the dialog is shown without a parent and
        /// centered on the screen. Otherwise it is modal to the caller and centered over it.
        /// </summary>
        public static DialogResult WarnTrial(Form caller) {
            var dlg = new TrialReminderFormNew();
            dlg.Owner = caller;
            if (dlg.Owner == null || !dlg.Owner.Visible || dlg.Owner.WindowState == FormWindowState.Minimized) {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                return dlg.ShowDialog();
            }

            dlg.StartPosition = FormStartPosition.CenterParent;
            return dlg.ShowDialog(caller);
        }

        /// <summary>
        /// Purchase is hidden only when the UI is Simplified Chinese and no account is logged in.
        /// UpdateLayout also reads this value to choose the button arrangement.
        /// </summary>
        private bool ShowPurchase
        {
            get
            {
                return !App.IsChineseSimplified || Account.IsLogged;
            }
        }

        private TrialReminderFormNew()
        {
            InitializeComponent();
            this.TopMost = true;

            {
                // A logged-in account has nothing to register, so the register button is hidden
                // and only renew and evaluate remain.
                btnRegister.Visible = !Account.IsLogged;
                btnRegister.MinimumSize = DpiHelper.GetScaledSize(104, 0);
                btnPurchase.Visible = ShowPurchase;
            }

            // Styles must come before text. OnLanguageChanged ends in UpdateLayout, which measures
            // label heights and button widths that depend on the fonts set here.
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            this.BringToFront();
        }

        protected override void OnCloseButtonClicked()
        {
            base.OnCloseButtonClicked();
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // The dialog stays open while the purchase page opens. TopMost is cleared so the
            // browser can come to the front, and the URL is opened on a worker task so the UI
            // thread is not held up.
            this.TopMost = false;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                FileManager.OpenWebUrl(Urls.Purchase);
            });
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The current TopMost is saved so it can be restored when RegisterForm closes. The
            // dialog is hidden while the registration UI is shown.
            bool topMosted = this.TopMost;
            this.TopMost = false;
            this.Hide();
            if (Account.UseAccount)
            {
                Account.Display(0);
            }
            else
            {
                var dlg = new RegisterForm();
                dlg.FormClosed += (c,h) => 
                {
                    this.TopMost = topMosted;
                };
                // The dialog is shown modal to this form's owner, because this form is hidden at
                // this point.
                dlg.ShowDialog(this.Owner);
            }

            // Setting DialogResult ends the ShowDialog started in WarnTrial. So WarnTrial returns
            // OK only if registration is in effect once the register flow returns.
            if (RegisterMgr.IsRegistered) {
                this.DialogResult = DialogResult.OK;
            }
            else {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void lnkLearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Purchase);
        }

        /// <summary>
        /// The designer wires this handler to btnEvaluate, so Cancel means keep evaluating.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Draws a separator 40 scaled pixels in from each side, at scaled y = 200. This falls
        /// between the limit rows and the benefit title.
        /// </summary>
        private void pnlContent_Paint(object sender, PaintEventArgs e)
        {
            using (var p = new Pen(Color.FromArgb(229, 234, 237)))
            {
                int margin = DpiHelper.GetScaledValue(40, ScaleXY.X);
                int y = DpiHelper.GetScaledValue(200, ScaleXY.Y);
                e.Graphics.DrawLine(p, pnlContent.ClientRectangle.Left + margin, y, pnlContent.ClientRectangle.Right - margin, y);
            }
        }

        void LoadVisualStyles() {
            this.Icon = ResMgr.Table.AppIcon;

            this.Font = Fonts.Font12;
            lblExpired.Font = Fonts.Font14;
            btnRegister.Font = btnPurchase.Font = btnEvaluate.Font = Fonts.Font12;

            picIcon.Image = ResMgr.Table.Trial;
            picTick1.Image = picTick2.Image = picTick3.Image = picTick4.Image = ResMgr.Table.Tick;
            picInvalid1.Image = picInvalid2.Image = ResMgr.Table.Invalid;

            lblLimit1.BackColor = lblLimit2.BackColor = Color.White;
        }

        /// <summary>
        /// Each text is centered on its icon using integer division. For example, a tick 16 high
        /// and a label 15 high give (16 - 15) / 2 = 0, so the label's Top equals the tick's Top.
        /// </summary>
        private void UpdateLayout() {
            this.SuspendLayout();

            // Benefits
            lblBenefit1.Top = picTick1.Top + (picTick1.Height - lblBenefit1.PreferredHeight) / 2;
            lblBenefit2.Top = picTick2.Top + (picTick2.Height - lblBenefit2.PreferredHeight) / 2;
            lblBenefit3.Top = picTick3.Top + (picTick3.Height - lblBenefit3.PreferredHeight) / 2;
            lblBenefit4.Top = picTick4.Top + (picTick4.Height - lblBenefit4.PreferredHeight) / 2;

            lblLimit1.Top = picInvalid1.Top + (picInvalid1.Height - lblLimit1.Height) / 2;
            lblLimit2.Top = picInvalid2.Top + (picInvalid2.Height - lblLimit2.Height) / 2;

            // The expired text wraps within the form width less 230 scaled pixels. Its Top is set
            // afterwards because centering needs the wrapped Height.
            lblExpired.MaximumSize = new Size(this.Width - DpiHelper.GetScaledValue(190 + 40, ScaleXY.X), 0);
            lblExpired.Top = picIcon.Top + (picIcon.Height - lblExpired.Height) / 2;

            // 调整窗体宽度
            int textRight = Math.Max(lblLimit1.Right, lblLimit2.Right);
            if (textRight < lblLimitTitle.Right)
                textRight = lblLimitTitle.Right;

            int buttonInterval = DpiHelper.GetScaledValue(20, ScaleXY.X);
            btnRegister.UpdateWidth();
            btnPurchase.UpdateWidth();
            if (textRight < btnPurchase.Right + buttonInterval)
                textRight = btnPurchase.Right + buttonInterval;

            int minWidth = DpiHelper.GetScaledValue(520 + 10 + 80, ScaleXY.X);
            this.Width = Math.Max(minWidth, textRight + DpiHelper.GetScaledValue(24, ScaleXY.X));

            // 设置两按钮位置
            if (!ShowPurchase) // remove purchase link
            {
                this.btnEvaluate.Left = buttonInterval;
                this.btnRegister.Left = this.Width - buttonInterval - this.btnRegister.Width;
            }
            else if (Account.IsLogged)
            {
                btnEvaluate.Left = buttonInterval;
            }
            else // normal situlation
            {
                btnPurchase.Left = this.Width - buttonInterval - btnPurchase.Width;
                btnEvaluate.Left = btnPurchase.Left - DpiHelper.GetScaledValue(10, ScaleXY.X) - btnEvaluate.Width;
            }

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            //Text
            this.Text = "";

            // Logged-in users see the expired, renew and renew-benefits texts. Others see the
            // not-registered, purchase and register-benefits texts.
            bool islogged = Account.IsLogged;
            lblExpired.Text = islogged ? Lang.Get("license_expired") : Lang.Get("soft_not_registered");
            lblLimitTitle.Text = Lang.Get("evaluate_with_limits");
            lblBenefitTitle.Text = islogged ? Lang.Get("renew_benefits") : Lang.Get("register_benefits");
            lblBenefit1.Text = Lang.Get("benefits1");
            lblBenefit2.Text = Lang.Get("benefits2");
            lblBenefit3.Text = Lang.Get("benefits3");
            lblBenefit4.Text = Lang.Get("benefits4");

            btnRegister.TextStr = Lang.Get("button_register");
            btnPurchase.TextStr = islogged ? Lang.Get("renew") : Lang.Get("button_purchase");
            btnEvaluate.TextStr = Lang.Get("button_evaluate");

            // Any exception while splitting the limit strings is swallowed, so UpdateLayout still
            // runs with whatever text the labels hold.
            try
            {
                SetLimit1Text();
                SetLimit2Text();
            }
            catch
            {

            }


            this.UpdateLayout();
        }

        /// <summary>
        /// Splits the localized text around its first "1" and passes "1" as the highlighted piece.
        /// For example, "Only 1 file" gives pieces "Only " and " file". If there is no "1", the
        /// whole string is shown plain. If "1" is the last character, only the prefix is passed.
        /// </summary>
        private void SetLimit1Text()
        {
            string str = Lang.Get("evaluate_limit1");

            int index1 = str.IndexOf("1");

            if (index1 == -1)
            {
                lblLimit1.SetTexts(new string[] { str }, null);
                return;
            }

            if (index1 < str.Length - 1)
            {
                lblLimit1.SetTexts(new string[] { str.Substring(0, index1), str.Substring(index1 + 1) }, new string[] { "1" });
            }
            else
            {
                lblLimit1.SetTexts(new string[] { str.Substring(0, index1) }, new string[] { "1" });
            }
        }

        /// <summary>
        /// Finds the first "2" and "30%", or "%30" for languages that put the percent sign first.
        /// It then cuts the text into three pieces around both. If either is missing, the whole
        /// string is shown plain.
        /// </summary>
        private void SetLimit2Text()
        {
            bool isMinus = false;
            string str = Lang.Get("evaluate_limit2");

            int index1 = str.IndexOf("2");
            int index2 = str.IndexOf("30%");
            if (index2 < 0)
            {
                index2 = str.IndexOf("%30");
                if (index2 >= 0)
                {
                    isMinus = true;
                }
            }

            int indexMin = index1 < index2 ? index1 : index2;
            int indexMax = index1 > index2 ? index1 : index2;
            if (indexMin == -1 || indexMax == -1)
            {
                lblLimit2.SetTexts(new string[] { str }, null);
                return;
            }

            // For example, "Record 2 min, 30% cut" has "2" at 7 and "30%" at 14. This gives
            // "Record ", " min, " and " cut", with highlights "2" and "30%".
            var strs = new string[] { str.Substring(0, indexMin), str.Substring(indexMin + 1, indexMax - indexMin - 1), str.Substring(indexMax + 3) };

            lblLimit2.SetTexts(strs, new string[] { "2", isMinus ? "%30" : "30%" });
        }


        /// <summary>
        /// Disposes the designer's components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnEvaluate = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnPurchase = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnRegister = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.lblBenefitTitle = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblLimitTitle = new System.Windows.Forms.Label();
            this.lblLimit2 = new Zenvitor.VideoDownloadCapture.Controls.HighlightableLabel();
            this.lblLimit1 = new Zenvitor.VideoDownloadCapture.Controls.HighlightableLabel();
            this.picInvalid2 = new System.Windows.Forms.PictureBox();
            this.picInvalid1 = new System.Windows.Forms.PictureBox();
            this.lblExpired = new System.Windows.Forms.Label();
            this.picTick4 = new System.Windows.Forms.PictureBox();
            this.picTick3 = new System.Windows.Forms.PictureBox();
            this.picTick2 = new System.Windows.Forms.PictureBox();
            this.picTick1 = new System.Windows.Forms.PictureBox();
            this.lblBenefit4 = new System.Windows.Forms.Label();
            this.lblBenefit3 = new System.Windows.Forms.Label();
            this.lblBenefit2 = new System.Windows.Forms.Label();
            this.lblBenefit1 = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.btnEvaluate);
            this.pnlBottom.Controls.Add(this.btnPurchase);
            this.pnlBottom.Controls.Add(this.btnRegister);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 432);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(610, 48);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnEvaluate
            // 
            this.btnEvaluate.AutoWidth = false;
            this.btnEvaluate.BackColor = System.Drawing.Color.Transparent;
            this.btnEvaluate.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnEvaluate.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEvaluate.DownImage = null;
            this.btnEvaluate.Font = new System.Drawing.Font("Arial", 9F);
            this.btnEvaluate.ForeColor = System.Drawing.Color.White;
            this.btnEvaluate.HoverImage = null;
            this.btnEvaluate.HPadding = 32;
            this.btnEvaluate.ImageSize = new System.Drawing.Size(0, 0);
            this.btnEvaluate.Location = new System.Drawing.Point(368, 0);
            this.btnEvaluate.Name = "btnEvaluate";
            this.btnEvaluate.NormalImage = null;
            this.btnEvaluate.Size = new System.Drawing.Size(104, 34);
            this.btnEvaluate.TabIndex = 2;
            this.btnEvaluate.TextStr = "Evaluate";
            this.btnEvaluate.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.AutoWidth = false;
            this.btnPurchase.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchase.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidGreen;
            this.btnPurchase.DownImage = null;
            this.btnPurchase.Font = new System.Drawing.Font("Arial", 9F);
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HoverImage = null;
            this.btnPurchase.HPadding = 32;
            this.btnPurchase.ImageSize = new System.Drawing.Size(0, 0);
            this.btnPurchase.Location = new System.Drawing.Point(486, 0);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalImage = null;
            this.btnPurchase.Size = new System.Drawing.Size(104, 34);
            this.btnPurchase.TabIndex = 1;
            this.btnPurchase.TextStr = "Buy now";
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegister.AutoWidth = false;
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnRegister.DownImage = null;
            this.btnRegister.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRegister.ForeColor = System.Drawing.Color.White;
            this.btnRegister.HoverImage = null;
            this.btnRegister.HPadding = 32;
            this.btnRegister.ImageSize = new System.Drawing.Size(0, 0);
            this.btnRegister.Location = new System.Drawing.Point(20, 0);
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
            this.lblBenefitTitle.Location = new System.Drawing.Point(90, 220);
            this.lblBenefitTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefitTitle.Name = "lblBenefitTitle";
            this.lblBenefitTitle.Size = new System.Drawing.Size(173, 15);
            this.lblBenefitTitle.TabIndex = 5;
            this.lblBenefitTitle.Text = "The benifits after registeration:";
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(90, 29);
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
            this.pnlContent.Controls.Add(this.lblLimitTitle);
            this.pnlContent.Controls.Add(this.lblLimit2);
            this.pnlContent.Controls.Add(this.lblLimit1);
            this.pnlContent.Controls.Add(this.picInvalid2);
            this.pnlContent.Controls.Add(this.picInvalid1);
            this.pnlContent.Controls.Add(this.lblExpired);
            this.pnlContent.Controls.Add(this.picTick4);
            this.pnlContent.Controls.Add(this.picTick3);
            this.pnlContent.Controls.Add(this.picTick2);
            this.pnlContent.Controls.Add(this.picTick1);
            this.pnlContent.Controls.Add(this.lblBenefit4);
            this.pnlContent.Controls.Add(this.lblBenefit3);
            this.pnlContent.Controls.Add(this.lblBenefit2);
            this.pnlContent.Controls.Add(this.lblBenefit1);
            this.pnlContent.Controls.Add(this.lblBenefitTitle);
            this.pnlContent.Controls.Add(this.picIcon);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 42);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(610, 438);
            this.pnlContent.TabIndex = 2;
            this.pnlContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlContent_Paint);
            // 
            // lblLimitTitle
            // 
            this.lblLimitTitle.AutoSize = true;
            this.lblLimitTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimitTitle.Location = new System.Drawing.Point(90, 108);
            this.lblLimitTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLimitTitle.Name = "lblLimitTitle";
            this.lblLimitTitle.Size = new System.Drawing.Size(368, 15);
            this.lblLimitTitle.TabIndex = 25;
            this.lblLimitTitle.Text = "You can continue to evaluate trial version with following limitations:";
            // 
            // lblLimit2
            // 
            this.lblLimit2.BackColor = System.Drawing.Color.DarkGray;
            this.lblLimit2.HighlightForeColor = System.Drawing.Color.Red;
            this.lblLimit2.Location = new System.Drawing.Point(120, 164);
            this.lblLimit2.Name = "lblLimit2";
            this.lblLimit2.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimit2.Size = new System.Drawing.Size(150, 27);
            this.lblLimit2.TabIndex = 23;
            // 
            // lblLimit1
            // 
            this.lblLimit1.BackColor = System.Drawing.Color.DarkGray;
            this.lblLimit1.HighlightForeColor = System.Drawing.Color.Red;
            this.lblLimit1.Location = new System.Drawing.Point(120, 130);
            this.lblLimit1.Name = "lblLimit1";
            this.lblLimit1.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblLimit1.Size = new System.Drawing.Size(150, 27);
            this.lblLimit1.TabIndex = 22;
            // 
            // picInvalid2
            // 
            this.picInvalid2.Location = new System.Drawing.Point(95, 168);
            this.picInvalid2.Margin = new System.Windows.Forms.Padding(2);
            this.picInvalid2.Name = "picInvalid2";
            this.picInvalid2.Size = new System.Drawing.Size(20, 20);
            this.picInvalid2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid2.TabIndex = 20;
            this.picInvalid2.TabStop = false;
            // 
            // picInvalid1
            // 
            this.picInvalid1.Location = new System.Drawing.Point(95, 138);
            this.picInvalid1.Margin = new System.Windows.Forms.Padding(2);
            this.picInvalid1.Name = "picInvalid1";
            this.picInvalid1.Size = new System.Drawing.Size(20, 20);
            this.picInvalid1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picInvalid1.TabIndex = 19;
            this.picInvalid1.TabStop = false;
            // 
            // lblExpired
            // 
            this.lblExpired.AutoSize = true;
            this.lblExpired.ForeColor = System.Drawing.Color.Red;
            this.lblExpired.Location = new System.Drawing.Point(197, 52);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.Size = new System.Drawing.Size(74, 15);
            this.lblExpired.TabIndex = 18;
            this.lblExpired.Text = "Trial expired";
            // 
            // picTick4
            // 
            this.picTick4.Location = new System.Drawing.Point(98, 346);
            this.picTick4.Margin = new System.Windows.Forms.Padding(2);
            this.picTick4.Name = "picTick4";
            this.picTick4.Size = new System.Drawing.Size(14, 16);
            this.picTick4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick4.TabIndex = 15;
            this.picTick4.TabStop = false;
            // 
            // picTick3
            // 
            this.picTick3.Location = new System.Drawing.Point(98, 314);
            this.picTick3.Margin = new System.Windows.Forms.Padding(2);
            this.picTick3.Name = "picTick3";
            this.picTick3.Size = new System.Drawing.Size(14, 16);
            this.picTick3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick3.TabIndex = 14;
            this.picTick3.TabStop = false;
            // 
            // picTick2
            // 
            this.picTick2.Location = new System.Drawing.Point(98, 282);
            this.picTick2.Margin = new System.Windows.Forms.Padding(2);
            this.picTick2.Name = "picTick2";
            this.picTick2.Size = new System.Drawing.Size(14, 16);
            this.picTick2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick2.TabIndex = 13;
            this.picTick2.TabStop = false;
            // 
            // picTick1
            // 
            this.picTick1.Location = new System.Drawing.Point(98, 250);
            this.picTick1.Margin = new System.Windows.Forms.Padding(2);
            this.picTick1.Name = "picTick1";
            this.picTick1.Size = new System.Drawing.Size(14, 16);
            this.picTick1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTick1.TabIndex = 12;
            this.picTick1.TabStop = false;
            // 
            // lblBenefit4
            // 
            this.lblBenefit4.AutoSize = true;
            this.lblBenefit4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit4.Location = new System.Drawing.Point(124, 350);
            this.lblBenefit4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit4.Name = "lblBenefit4";
            this.lblBenefit4.Size = new System.Drawing.Size(137, 15);
            this.lblBenefit4.TabIndex = 9;
            this.lblBenefit4.Text = "Rapid technical support";
            // 
            // lblBenefit3
            // 
            this.lblBenefit3.AutoSize = true;
            this.lblBenefit3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit3.Location = new System.Drawing.Point(124, 315);
            this.lblBenefit3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit3.Name = "lblBenefit3";
            this.lblBenefit3.Size = new System.Drawing.Size(80, 15);
            this.lblBenefit3.TabIndex = 8;
            this.lblBenefit3.Text = "Free updates";
            // 
            // lblBenefit2
            // 
            this.lblBenefit2.AutoSize = true;
            this.lblBenefit2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit2.Location = new System.Drawing.Point(124, 283);
            this.lblBenefit2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit2.Name = "lblBenefit2";
            this.lblBenefit2.Size = new System.Drawing.Size(84, 15);
            this.lblBenefit2.TabIndex = 7;
            this.lblBenefit2.Text = "No watermark";
            // 
            // lblBenefit1
            // 
            this.lblBenefit1.AutoSize = true;
            this.lblBenefit1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblBenefit1.Location = new System.Drawing.Point(124, 250);
            this.lblBenefit1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBenefit1.Name = "lblBenefit1";
            this.lblBenefit1.Size = new System.Drawing.Size(129, 15);
            this.lblBenefit1.TabIndex = 6;
            this.lblBenefit1.Text = "No function limitations";
            // 
            // TrialReminderFormNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(610, 480);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlContent);
            this.Margin = new System.Windows.Forms.Padding(9);
            this.MaximumSize = new System.Drawing.Size(3240, 2076);
            this.Name = "TrialReminderFormNew";
            this.Text = "TrialReminderForm";
            this.TopMost = true;
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInvalid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTick1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Panel pnlBottom;
        private RoundButton btnEvaluate;
        private RoundButton btnPurchase;
        private RoundButton btnRegister;
        private Label lblBenefitTitle;
        private PictureBox picIcon;
        private Panel pnlContent;
        private PictureBox picTick4;
        private PictureBox picTick3;
        private PictureBox picTick2;
        private PictureBox picTick1;
        private Label lblBenefit4;
        private Label lblBenefit3;
        private Label lblBenefit2;
        private Label lblBenefit1;
        private Label lblExpired;
        private PictureBox picInvalid2;
        private PictureBox picInvalid1;
        /// <summary>
        /// These are filled by SetLimit1Text and SetLimit2Text with the text pieces and their
        /// highlighted numbers.
        /// </summary>
        private HighlightableLabel lblLimit1;
        private HighlightableLabel lblLimit2;
        private Label lblLimitTitle;
    }
}
