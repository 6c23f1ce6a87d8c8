/*
 * Runs a license registration dialog with two modes: an entry mode with email and license code
 * boxes plus Register and Buy buttons, and a registered mode showing the registered email, a
 * change-license link and one OK button. Changing the Registering property calls
 * OnRegisteringChanged, which switches visibility, images and button text. It then repaints the
 * panel so PnlContent_Paint redraws the underlines beneath whichever text boxes are visible. The
 * constructor applies fonts, localized text and layout. OnLoad then reads the real state from
 * RegisterMgr and, when only a license code is needed, moves controls to fixed positions that
 * override the constructor's layout.
 */
using System;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;
using log4net;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class RegisterForm : RegisterBaseForm
    {
        ILog log = LogManager.GetLogger(typeof(RegisterForm));


        /// <summary>
        /// Used by PnlContent_Paint to draw an underline beneath each visible text box, since
        /// LoadVisualStyles removes the boxes' borders.
        /// </summary>
        System.Drawing.Pen seperatorPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(102, 102, 102));

        /// <summary>
        /// Set on first entry into each box; until then the box holds placeholder text that
        /// OnLanguageChanged may write, afterwards its text counts as user input.
        /// </summary>
        bool txtUserFocused = false;
        bool txtCodeFocused = false;

        /// <summary>
        /// Read once per form; when true the email box is hidden and Register passes an empty user
        /// string.
        /// </summary>
        private readonly bool onlyLicenseCode = RegisterMgr.OnlyLicenseCode;

        /// <summary>
        /// Starts true so the constructor's OnLanguageChanged picks the entry-mode texts before
        /// OnLoad reads the real state.
        /// </summary>
        bool registering = true;

        public bool Registering
        {
            get { return registering; } 
            set
            {
                // Only a real change reruns OnRegisteringChanged; assigning the same value does
                // nothing.
                if (registering != value)
                {
                    registering = value;
                    OnRegisteringChanged();
                }
            }
        }

        public RegisterForm()
        {
            InitializeComponent();

            // Caps width at scaled 424 so these auto-sized labels wrap instead of widening; a
            // height of 0 leaves height unlimited.
            lblNote.MaximumSize = lblTip.MaximumSize = DpiHelper.GetScaledSize(424, 0);
            LoadVisualStyles();
            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignMode)
            {
                Registering = !RegisterMgr.IsRegistered;
                // Called explicitly because the setter skips the update when the value is
                // unchanged, e.g. an unregistered user where Registering stays true.
                OnRegisteringChanged();
            }

            if (onlyLicenseCode)
            {
                // Fixed positions for the code-only layout, applied after the constructor's
                // UpdateLayout so they replace what it computed.
                txtCode.Top = DpiHelper.GetScaledValue(160, ScaleXY.Y);
                Height = DpiHelper.GetScaledValue(360, ScaleXY.Y);
                lblRegisteredFor.Top = lblUser.Top = DpiHelper.GetScaledValue(192, ScaleXY.Y);
                lnkChangeLicense.Top = DpiHelper.GetScaledValue(232, ScaleXY.Y);
            }

            pnlContent.Paint += PnlContent_Paint;
        }

        private void txtUser_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder only on the first entry; later entries keep what the user
            // typed.
            if (!txtUserFocused)
            {
                txtUserFocused = true;
                txtUser.Text = "";
                txtUser.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            }
        }

        private void txtCode_Enter(object sender, EventArgs e)
        {
            if (!txtCodeFocused)
            {
                txtCodeFocused = true;
                txtCode.Text = "";
                txtCode.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            }
        }

        private void btnRegister_RegionClick(object sender, EventArgs e)
        {
            var user = "";

            if (!onlyLicenseCode)
            {
                user = txtUser.Text.Trim();
                if (string.IsNullOrEmpty(user) || !user.Contains("@") || !user.Contains("."))
                {
                    MessageBoxForm.Show(this, Lang.Get("reg_invalid_email"), Lang.Get("error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            var code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBoxForm.Show(Lang.Get("reg_invalid_license"), Lang.Get("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // On success the dialog switches to registered mode in place and stays open until the
            // user presses OK.
            if (RegisterMgr.Register(user, code))
            {
                Registering = false;
            }
            else
            {
                MessageBoxForm.Show(Lang.Get("reg_invalid_license"), Lang.Get("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPurchase_RegionClick(object sender, EventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Purchase);
        }

        private void btnCancel_RegionClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form; in registered mode this button
            // reads OK but still returns Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void lnkChangeLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only switches back to entry mode; RegisterMgr's stored registration is not touched
            // here.
            Registering = true;
        }

        private void lnkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManager.OpenWebUrl(Urls.Support);
        }

        void PnlContent_Paint(object sender, PaintEventArgs e)
        {
            int y;
            // Each line sits 4 scaled pixels below its box and spans its width; hidden boxes get
            // no line, so registered mode shows none.
            if (txtUser.Visible)
            {
                y = txtUser.Bottom + DpiHelper.GetScaledValue(4, ScaleXY.Y);
                e.Graphics.DrawLine(seperatorPen, txtUser.Left, y, txtUser.Right, y);
            }

            if (txtCode.Visible)
            {
                y = txtCode.Bottom + DpiHelper.GetScaledValue(4, ScaleXY.Y);
                e.Graphics.DrawLine(seperatorPen, txtCode.Left, y, txtCode.Right, y);
            }
        }

        void OnRegisteringChanged()
        {
            if (Registering)
            {
                // Entry mode: hides the registered-for labels and shows Register and Buy, with a
                // hollow Cancel.
                lblRegisteredFor.Visible = lblUser.Visible = false;
                lnkChangeLicense.Visible = false;
                btnRegister.Visible = btnPurchase.Visible = true;
                btnCancel.TextStr = Lang.Get("cancel");
                btnCancel.ColorStyle = RoundButton.ButtonColorStyle.HollowedCancel;

                picAward.Image = ResMgr.Table.RegisteredID;
                picAward.Size = DpiHelper.GetScaledSize(29, 30);

                txtUser.Visible = !onlyLicenseCode;
                txtCode.Visible = true;
                lblNote.Visible = !onlyLicenseCode;
                lblNote.Text = Lang.Get("reg_case_sensitive");
            }
            else
            {
                // Registered mode: shows the email from RegisterMgr, hides the inputs and
                // Register/Buy, and turns Cancel into a solid blue OK.
                lblUser.Text = RegisterMgr.GetRegisteredEmailShownOnUI();
                lblRegisteredFor.Visible = lblUser.Visible = true;
                lnkChangeLicense.Visible = true;
                btnRegister.Visible = btnPurchase.Visible = false;
                btnCancel.TextStr = Lang.Get("ok");
                btnCancel.ColorStyle = RoundButton.ButtonColorStyle.SolidBlue;

                picAward.Image = ResMgr.Table.Award;
                picAward.Size = DpiHelper.GetScaledSize(28, 39);

                txtUser.Visible = txtCode.Visible = false;
                lblNote.Visible = true;
                lblNote.Text = Lang.Get("reg_thank_you");
            }

            // Refresh forces the paint handler to run so the underlines follow the new text box
            // visibility.
            pnlContent.Refresh();
        }

        private void LoadVisualStyles()
        {
            Font = Fonts.Font12;

            lblNote.Font = Fonts.Font14Bold;
            txtUser.Font = txtCode.Font = Fonts.Font14;

            txtCode.BorderStyle = txtUser.BorderStyle = BorderStyle.None;

            lblUser.Font = Fonts.Font16;

            lnkChangeLicense.Font = Fonts.Font16;

            picIcon.Image = ResMgr.Table.Registered;
        }

        void UpdateLayout()
        {
            pnlContent.SuspendLayout();

            // The tip label's height depends on how its localized text wraps, so the support row
            // is placed 8 scaled pixels below it, with the link right after its label.
            lblSupport.Top = lnkSupport.Top = lblTip.Bottom + DpiHelper.GetScaledValue(8, ScaleXY.Y);
            lnkSupport.Left = lblSupport.Right;

            lblRegisteredFor.Top = txtUser.Top;
            // Centers lblUser on lblRegisteredFor despite different fonts; preferred heights 20
            // and 26 give an offset of (20-26)/2 = -3.
            lblUser.Top = lblRegisteredFor.Top + (lblRegisteredFor.PreferredHeight - lblUser.PreferredHeight) / 2;

            lblUser.Left = lblRegisteredFor.Right;
            lnkChangeLicense.Location = new System.Drawing.Point(lblUser.Left, DpiHelper.GetScaledValue(260, ScaleXY.Y));

            if (onlyLicenseCode)
            {
                // Centers the code box on scaled 230 when the email box is absent; OnLoad later
                // replaces this with its own fixed top.
                txtCode.Top = DpiHelper.GetScaledValue(230, ScaleXY.Y) - txtCode.PreferredHeight / 2;
            }

            pnlContent.ResumeLayout();
        }

        void OnLanguageChanged()
        {
            Text = Lang.Get("register");

            lnkSupport.Text = Urls.Support;
            
            lblTip.Text = Lang.Get("reg_tips");
            lblSupport.Text = Lang.Get("tech_support");
            // Mode-dependent texts are chosen from Registering and must match what
            // OnRegisteringChanged sets.
            lblNote.Text = Registering ? Lang.Get("reg_case_sensitive") : Lang.Get("reg_thank_you");
            lblRegisteredFor.Text = Lang.Get("registred_for");
            // Placeholders go only into boxes never focused and still empty, so typed input is not
            // overwritten.
            if (!txtUserFocused && string.IsNullOrEmpty(txtUser.Text))
            {
                txtUser.Text = Lang.Get("reg_email");
            }
            if (!txtCodeFocused && string.IsNullOrEmpty(txtCode.Text))
            {
                txtCode.Text = Lang.Get("reg_license_code");
            }
            lnkChangeLicense.Text = Lang.Get("button_change_license");

            btnRegister.TextStr = Lang.Get("register");
            btnPurchase.TextStr = Lang.Get("button_purchase");

            btnCancel.TextStr = Registering ? Lang.Get("cancel") : Lang.Get("ok");

            // Runs last because positions depend on label sizes set by the new texts.
            UpdateLayout();
        }
    }
}
