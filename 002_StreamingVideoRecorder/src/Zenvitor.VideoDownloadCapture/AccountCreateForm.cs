/*
 * Shows a dialog where the user picks a domain from VideoSpider.SupportedAccountSites and ticks a
 * view-password option. The constructor builds the controls, sets the font and applies localized
 * text, which also rescales the layout. OnLoad fills the drop-down list. On OK, the chosen domain
 * and checkbox state are copied into Domain and ViewPassword, and DialogResult is set so the
 * caller can read them once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture
{
    public class AccountCreateForm : PopupFrameForm
    {

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because OnLanguageChanged writes text into controls
        /// that it creates.
        /// </summary>
        public AccountCreateForm()
        {
            InitializeComponent();
            Font = Fonts.Font12;
            OnLanguageChanged();
        }

        #endregion

        #region events

        void btnOk_RegionClick(object sender, EventArgs e)
        {
            // With nothing selected, Domain becomes "". The handler then shows the warning and
            // returns without setting DialogResult, so the dialog stays open.
            Domain = rddDomain.ComboBox.SelectedItem == null ? "" : rddDomain.ComboBox.SelectedItem.ToString();
            if (string.IsNullOrEmpty(Domain))
            {
                warnDomain.Warn();
                return;
            }

            // ViewPassword is assigned only once the domain check passes.
            ViewPassword = chkViewPasword.Checked;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        void btnCancel_RegionClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Null or empty site entries are skipped. If none remain, nothing is selected, and
            // pressing OK only shows the warning.
            foreach (var domain in VideoSpider.SupportedAccountSites)
            {
                if (string.IsNullOrEmpty(domain))
                    continue;
                rddDomain.ComboBox.Items.Add(domain);
            }

            if (rddDomain.ComboBox.Items.Count > 0)
                rddDomain.ComboBox.SelectedIndex = 0;
        }

        void UpdateLayout()
        {
            this.SuspendLayout();

            // Gives the label a DPI-scaled version of its 108x26 designer size.
            // Suspend/ResumeLayout groups this change with the checkbox width update into a single
            // layout pass.
            lblDomain.Size = DpiHelper.GetScaledSize(108, 26);
            chkViewPasword.UpdateWidth();
           
            this.ResumeLayout();
        }

        void OnLanguageChanged()
        {
            // Every visible string comes from Lang keys, so the layout is updated afterwards to
            // fit the new text lengths.
            Text = Lang.Get("add_account");
            lblDomain.Text = Lang.Get("domain");
            chkViewPasword.TextStr = Lang.Get("use_view_password");
            warnDomain.TipText = Lang.Get("domain_not_null");

            btnOk.TextStr = Lang.Get("ok");
            btnCancel.TextStr = Lang.Get("cancel");
            UpdateLayout();
        }

        /// <summary>
        /// Holds a non-empty value only after a successful OK. A cancelled dialog leaves it as it
        /// was.
        /// </summary>
        public string Domain { get; set; }
        public bool ViewPassword { get; set; }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpb;
        private System.Windows.Forms.Panel pnlButtons;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnCancel;
        private Zenvitor.VideoDownloadCapture.Controls.RoundButton btnOk;
        private System.Windows.Forms.Label lblDomain;
        private Zenvitor.VideoDownloadCapture.Controls.CustomCheckBox chkViewPasword;
        private Zenvitor.VideoDownloadCapture.Controls.AnimateWarning warnDomain;
        private Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList rddDomain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gpb = new System.Windows.Forms.GroupBox();
            this.rddDomain = new Zenvitor.VideoDownloadCapture.Controls.RoundDropDownList();
            this.warnDomain = new Zenvitor.VideoDownloadCapture.Controls.AnimateWarning();
            this.chkViewPasword = new Zenvitor.VideoDownloadCapture.Controls.CustomCheckBox();
            this.lblDomain = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnOk = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.gpb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnDomain)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpb
            // 
            this.gpb.Controls.Add(this.rddDomain);
            this.gpb.Controls.Add(this.warnDomain);
            this.gpb.Controls.Add(this.chkViewPasword);
            this.gpb.Controls.Add(this.lblDomain);
            this.gpb.Location = new System.Drawing.Point(16, 36);
            this.gpb.Name = "gpb";
            this.gpb.Size = new System.Drawing.Size(340, 109);
            this.gpb.TabIndex = 0;
            this.gpb.TabStop = false;
            // 
            // rddDomain
            // 
            this.rddDomain.Font = new System.Drawing.Font("Arial", 9F);
            this.rddDomain.Location = new System.Drawing.Point(132, 24);
            this.rddDomain.Name = "rddDomain";
            this.rddDomain.Size = new System.Drawing.Size(180, 26);
            this.rddDomain.TabIndex = 11;
            // 
            // warnDomain
            // 
            this.warnDomain.Location = new System.Drawing.Point(318, 29);
            this.warnDomain.Name = "warnDomain";
            this.warnDomain.Size = new System.Drawing.Size(16, 16);
            this.warnDomain.TabIndex = 10;
            this.warnDomain.TabStop = false;
            this.warnDomain.TipText = "";
            this.warnDomain.Visible = false;
            // 
            // chkViewPasword
            // 
            this.chkViewPasword.BackColor = System.Drawing.Color.Transparent;
            this.chkViewPasword.Checked = false;
            this.chkViewPasword.Font = new System.Drawing.Font("Arial", 9F);
            this.chkViewPasword.Location = new System.Drawing.Point(132, 65);
            this.chkViewPasword.Name = "chkViewPasword";
            this.chkViewPasword.Size = new System.Drawing.Size(168, 24);
            this.chkViewPasword.TabIndex = 6;
            this.chkViewPasword.TextStr = "Use view passowrd";
            this.chkViewPasword.TooltipText = "";
            this.chkViewPasword.UseVisualStyleBackColor = false;
            // 
            // lblDomain
            // 
            this.lblDomain.Location = new System.Drawing.Point(8, 23);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(108, 26);
            this.lblDomain.TabIndex = 8;
            this.lblDomain.Text = "Domain";
            this.lblDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 163);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(372, 57);
            this.pnlButtons.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(230, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(126, 34);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.RegionClick += new System.EventHandler(this.btnCancel_RegionClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.AutoSize = true;
            this.btnOk.AutoWidth = false;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ColorStyle = Zenvitor.VideoDownloadCapture.Controls.RoundButton.ButtonColorStyle.SolidBlue;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.HPadding = 32;
            this.btnOk.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(16, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(124, 34);
            this.btnOk.TabIndex = 6;
            this.btnOk.TextStr = "OK";
            this.btnOk.RegionClick += new System.EventHandler(this.btnOk_RegionClick);
            // 
            // AccountCreateForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(372, 220);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gpb);
            this.Name = "AccountCreateForm";
            this.ShowTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create new acouunt";
            this.TitleLeftSpacing = 16;
            this.gpb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warnDomain)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
