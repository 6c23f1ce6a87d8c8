/*
 * Provides a styled modal message box with a caption, a message, an icon, an optional checkbox and
 * one or two buttons. The static Show overloads use this form only for OK, OKCancel and YesNo and
 * hand every other button set to the system MessageBox. The private constructor fills in text,
 * buttons and icon, growing the form when the message is tall. The button handlers map clicks to
 * the DialogResult that fits the button set and record the checkbox state. The checker overloads
 * copy that state to the caller's ref argument only for OK or Yes.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public class MessageBoxForm : PopupFrameForm
    {
        #region fileds and propertyies

        private System.ComponentModel.IContainer components = null;
        private Panel pnlButtons;
        private RoundButton btnCancel;
        private RoundButton btnOk;
        private CustomCheckBox chkChecker;
        private Label lblMessage;
        private PictureBox picIcon;

        /// <summary>
        /// Read in OnLoad to show or hide the checkbox, so it must be set before the form is shown.
        /// </summary>
        public bool ShowChecker { get; set; }
        /// <summary>
        /// Set by both button handlers; true only when the checkbox was visible and checked.
        /// </summary>
        public bool CheckerResult { get; private set; }

        //显示的按钮组合
        private MessageBoxButtons showingButtons = MessageBoxButtons.OKCancel;
        private Size defaultLabelSize = Size.Empty;
        /// <summary>
        /// NoClip format used when measuring the message height in OnMessageLabelTextChanged.
        /// </summary>
        private StringFormat textStrFormat = new StringFormat(StringFormatFlags.NoClip);

        #endregion

        #region ctors

        /// <summary>
        /// InitializeComponent must run first because every later step touches designer controls.
        /// The fonts are assigned before ShowText so the height is measured with the final message
        /// font.
        /// </summary>
        private MessageBoxForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();
            this.Text = caption;
            Font = Fonts.Font12;
            lblMessage.Font = Fonts.Font16;
            lblMessage.BackColor = Color.Transparent;
            showingButtons = buttons;
            defaultLabelSize = lblMessage.Size;
            ShowChecker = false;
            CheckerResult = false;
            ShowText(text);
            ShowButtons(buttons);
            ShowTheIcon(icon);
        }

        #endregion

        #region public static methods

        /// <summary>
        /// 显示一个对话框 从MessageBoxForm或系统MessageBox中选择显示方式
        /// </summary>
        /// <param name="owner">对话框拥有者</param>
        /// <param name="text">文本</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">对话框包含的按钮组合</param>
        /// <param name="icon">对话框包含的图标</param>
        /// <returns>结果</returns>
        public static DialogResult Show(System.Windows.Forms.Form owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            //MessageBoxForm只支持OKCance OK YesNo，其他情况调用系统的方式显示
            if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNo)
            {
                MessageBoxForm msgBox = new MessageBoxForm(text, caption, buttons, icon);
                // Centres on the screen when there is no owner or the owner is hidden or
                // minimized; otherwise centres on the owner.
                if (owner == null || !owner.Visible ||
                    owner.WindowState == FormWindowState.Minimized)
                {
                    msgBox.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    msgBox.StartPosition = FormStartPosition.CenterParent;
                }
                return msgBox.ShowDialog(owner);
            }
            else
            {
                // Other button sets, such as YesNoCancel or AbortRetryIgnore, go to the system
                // MessageBox with the same owner.
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showChecker, ref bool checkerRet, string checkerText)
        {
            // Passes a null owner, so the box is centred on the screen.
            return Show(null, text, caption, buttons, icon, showChecker, ref checkerRet, checkerText);
        }

        public static DialogResult Show(System.Windows.Forms.Form owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, bool showChecker, ref bool checkerRet, string checkerText = "")
        {
            //MessageBoxForm只支持OKCance OK YesNo，其他情况调用系统的方式显示
            if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNo)
            {
                MessageBoxForm msgBox = new MessageBoxForm(text, caption, buttons, icon);
                msgBox.ShowChecker = showChecker;
                // A null or empty checkerText falls back to the localized default label.
                msgBox.chkChecker.TextStr = !string.IsNullOrEmpty(checkerText) ? checkerText : Lang.Get("dont_show_again");
                if (owner == null || !owner.Visible ||
                    owner.WindowState == FormWindowState.Minimized)
                {
                    msgBox.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    msgBox.StartPosition = FormStartPosition.CenterParent;
                }
                var result = msgBox.ShowDialog(owner);
                // checkerRet is updated only for OK or Yes; on Cancel, No or closing, the caller's
                // value stays as it was passed in.
                if (result == DialogResult.OK || result == DialogResult.Yes)
                {
                    checkerRet = msgBox.CheckerResult;
                }
                return result;
            }
            else
            {
                // The system box has no checkbox, so checkerRet is cleared.
                checkerRet = false;
                return MessageBox.Show(text, caption, buttons, icon);
            }
        }

        #endregion

        #region private functions

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // ShowChecker is read here rather than in the constructor because Show sets it after
            // construction. When the checkbox is visible, it is centred vertically in the button
            // panel.
            chkChecker.Visible = ShowChecker;
            if (chkChecker.Visible)
            {
                chkChecker.Top = (pnlButtons.Height - chkChecker.Height) / 2;
            }
        }

        private void ShowText(string text)
        {
            lblMessage.Text = text;
            OnMessageLabelTextChanged();
            // Lines the checkbox up with the OK button's vertical middle; OnLoad re-centres it in
            // the panel when it is shown.
            chkChecker.Top = btnOk.Top + btnOk.Height / 2 - chkChecker.Height / 2;
        }

        private void ShowButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    btnOk.TextStr = Lang.Get("ok");
                    btnCancel.TextStr = Lang.Get("cancel");
                    break;
                case MessageBoxButtons.YesNo:
                    btnOk.TextStr = Lang.Get("yes");
                    btnCancel.TextStr = Lang.Get("no");
                    break;
                // Any other value, OK included, shows one button: OK takes the Cancel button's
                // right-hand place and Cancel is hidden.
                case MessageBoxButtons.OK:
                default:
                    btnOk.TextStr = Lang.Get("ok");
                    btnOk.Left = btnCancel.Left;
                    btnCancel.Visible = false;
                    break;
            }
        }

        private void ShowTheIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                // Error and Stop share Hand's value, Warning shares Exclamation's and Information
                // shares Asterisk's, so those names land in the same cases.
                case MessageBoxIcon.Hand:
                    picIcon.Image = ResMgr.Table.MessageBoxError;
                    break;
                case MessageBoxIcon.Question:
                    picIcon.Image = ResMgr.Table.MessageBoxQuestion;
                    break;
                case MessageBoxIcon.Exclamation:
                    picIcon.Image = ResMgr.Table.MessageBoxWarn;
                    break;
                case MessageBoxIcon.Asterisk:
                    picIcon.Image = ResMgr.Table.MessageBoxInfo;
                    break;
                default:
                    // Icons not matched above, such as None, hide the picture box.
                    picIcon.Visible = false;
                    break;
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Enter runs this handler through AcceptButton. For YesNo it reports Yes; for OK and
        /// OKCancel it reports OK.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            CheckerResult = chkChecker.Visible && chkChecker.Checked;
            if (showingButtons == MessageBoxButtons.YesNo || showingButtons == MessageBoxButtons.YesNoCancel)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Escape runs this handler through CancelButton. It reports No for YesNo and Cancel
        /// otherwise.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            CheckerResult = chkChecker.Visible && chkChecker.Checked;
            if (showingButtons == MessageBoxButtons.YesNo || showingButtons == MessageBoxButtons.YesNoCancel)
            {
                DialogResult = DialogResult.No;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void OnMessageLabelTextChanged()
        {
            // Layout is suspended while the label and form are resized, and resumed at the end.
            SuspendLayout();
            using (Graphics graphics = lblMessage.CreateGraphics())
            {
                // Measures the wrapped text at the label's current width; the height then gets two
                // font heights of padding, capped by the label's MaximumSize.
                Size newSize = graphics.MeasureString(lblMessage.Text, lblMessage.Font, lblMessage.Width, textStrFormat).ToSize();
                lblMessage.Height = newSize.Height + lblMessage.Font.Height * 2;
            }

            // If the label plus a DPI-scaled 4-pixel margin would reach the button panel, the form
            // grows to fit. With label Bottom 300, margin 4 and panel height 57, Height becomes
            // 361. The form never shrinks below its designer size.
            int margin = DpiHelper.GetScaledValue(4, ScaleXY.Y);
            //如果文本高度大于面板头部
            if (lblMessage.Bottom + margin > pnlButtons.Top)
            {
                this.Height = lblMessage.Bottom + margin + pnlButtons.Height;
            }
            ResumeLayout();
        }

        #endregion

        #region designer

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
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkChecker = new Zenvitor.VideoDownloadCapture.Controls.CustomCheckBox();
            this.btnCancel = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.btnOk = new Zenvitor.VideoDownloadCapture.Controls.RoundButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlButtons.Controls.Add(this.chkChecker);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 175);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(560, 57);
            this.pnlButtons.TabIndex = 4;
            // 
            // chkChecker
            // 
            this.chkChecker.AutoSize = true;
            this.chkChecker.BackColor = System.Drawing.Color.Transparent;
            this.chkChecker.Checked = false;
            this.chkChecker.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkChecker.Location = new System.Drawing.Point(14, 21);
            this.chkChecker.Name = "chkChecker";
            this.chkChecker.Size = new System.Drawing.Size(154, 19);
            this.chkChecker.TabIndex = 8;
            this.chkChecker.TextStr = "Don't show this again";
            this.chkChecker.TooltipText = "";
            this.chkChecker.UseVisualStyleBackColor = false;
            this.chkChecker.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(422, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(124, 34);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSize = true;
            this.btnOk.AutoWidth = false;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DownImage = null;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOk.HoverImage = null;
            this.btnOk.HPadding = 32;
            this.btnOk.ImageSize = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(286, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = null;
            this.btnOk.Size = new System.Drawing.Size(124, 34);
            this.btnOk.TabIndex = 6;
            this.btnOk.TextStr = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BackColor = System.Drawing.Color.Silver;
            this.lblMessage.Location = new System.Drawing.Point(56, 91);
            this.lblMessage.MaximumSize = new System.Drawing.Size(448, 10000);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(448, 64);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(266, 27);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(33, 33);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 6;
            this.picIcon.TabStop = false;
            // 
            // MessageBoxForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 232);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.pnlButtons);
            this.Name = "MessageBoxForm";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageBoxForm";
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
