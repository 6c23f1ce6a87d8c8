/*
 * Shows a modal progress dialog for an audio editor's work, driven by the editor's progress and
 * state events. Assigning RelatedEditor moves both event subscriptions from the old editor to the
 * new one. OnClosing assigns null, so the handlers are detached once the dialog really closes.
 * State events are cached in editorState and run on the form, and an end state closes it with OK.
 * OnShown repeats that check for work that ended before the dialog appeared. Cancel asks the
 * editor to stop loading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioEditor;
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Audio;
using Zenvitor.VideoDownloadCapture.Controls;

namespace Zenvitor.VideoDownloadCapture
{
    public class AudioLoadingForm : PopupFrameForm
    {
        private Editor relatedEditor;
        private FileRelatedObject fileObject;
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(AudioLoadingForm));

        /// <summary>
        /// A value indicating that cancel is enabled.
        /// </summary>
        private bool enableCancel = true;
        /// <summary>
        /// Editor state.
        /// </summary>
        private enumEditorState editorState;

        private System.ComponentModel.IContainer components;
        private Label lblTitle;
        private Label lblProcess;
        private CustomProgressBar progressBar;
        private PictureBox picWait;
        private RoundButton btnCancel;

        #region Public properties

        /// <summary>
        /// The related editor.
        /// </summary>
        public Editor RelatedEditor
        {
            get
            {
                return relatedEditor;
            }
            // Only a different reference triggers resubscription, so assigning the same editor
            // again never attaches the handlers twice.
            set
            {
                if (relatedEditor != value)
                {
                    var oldValue = this.relatedEditor;
                    this.relatedEditor = value;
                    OnRelatedEditorChanged(oldValue, this.relatedEditor);
                }
            }
        }

        /// <summary>
        /// The related File.
        /// </summary>
        public FileRelatedObject FileObject
        {
            get
            {
                return fileObject;
            }
            set
            {
                if (fileObject != value)
                {
                    this.fileObject = value;
                    OnFileObjectChanged();
                }
            }
        }

        public bool EnableCancel
        {
            get
            {
                return enableCancel;
            }
            // Both the button's visibility and the guard in btnCancel_Click follow this flag.
            set
            {
                enableCancel = value;
                this.btnCancel.Visible = enableCancel;
            }
        }
        #endregion

        #region Initlire
        public AudioLoadingForm()
        {
            InitializeComponent();
            // The designer placeholder is cleared, so a dialog shown without FileObject has an
            // empty title.
            this.lblTitle.Text = "";

            this.lblTitle.Size = DpiHelper.GetScaledSize(312, 32);
            LoadVisualStyle();

            OnLanguageChanged();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateTitleShow();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // the action may have ended before the dialog was shown
            if (IsEndState(editorState))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private static bool IsEndState(enumEditorState state)
        {
            return state == enumEditorState.AnalyzeEnded || state == enumEditorState.EditEnded ||
                state == enumEditorState.Exported || state == enumEditorState.Error;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Detaching only when the close was not vetoed keeps the editor's events flowing while
            // the dialog stays open.
            base.OnClosing(e);

            if (!e.Cancel)
            {
                RelatedEditor = null;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// The event handler of btnCancel clicked.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!EnableCancel)
            {
                return;
            }

            // Both references are needed: the editor to cancel and the file path for the log. A
            // failed cancel is only logged, and the dialog stays open.
            if (RelatedEditor != null && FileObject != null)
            {
                try
                {
                    RelatedEditor.CancelLoadFile();
                    log.InfoFormat("Loading file canceled, {0}.", FileObject.FullPath);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Failed to cancel loading file, {0}, {1}.", FileObject.FullPath, ex.Message);
                }
            }
        }

        private void OnFileObjectChanged()
        {
            this.lblTitle.Text = fileObject != null ? fileObject.FileName : "";
            UpdateLayout();
        }

        private void OnRelatedEditorChanged(Editor oldEditor, Editor newEditor)
        {
            if (oldEditor != null)
            {
                oldEditor.onProcessChanged -= OnEditorProcessChanged;
                oldEditor.onStateChanged -= OnEditorStateChanged;
            }

            if (newEditor != null)
            {
                newEditor.onProcessChanged += OnEditorProcessChanged;
                newEditor.onStateChanged += OnEditorStateChanged;
            }
        }

        /// <summary>
        /// The progress value goes straight to the bar, whose range is 0 to 100 from the designer.
        /// The label text uses the cached state.
        /// </summary>
        private void OnEditorProcessChanged(Editor sender, int e)
        {
            this.SafeInvokeCallback(() =>
            {
                this.progressBar.Value = e;
                UpdateProcess();
            });
        }

        private void OnEditorStateChanged(Editor sender, EditorEventArgs e)
        {
            // Ignores events from any editor other than the current one.
            if (sender != relatedEditor)
            {
                return;
            }

            // The state is stored before marshalling, so UpdateProcess inside the callback and
            // OnShown both read the new state. States not handled below, such as Processing or
            // Exporting, change only this field and appear with the next progress event.
            this.editorState = e.State;

            MethodInvoker act = () =>
            {
                if (IsEndState(e.State))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (e.State == enumEditorState.Loading)
                {
                    this.progressBar.Value = 0;
                    UpdateProcess();
                }
                else if (e.State == enumEditorState.Analyzing)
                {
                    this.progressBar.Value = 0;
                    UpdateProcess();
                    // Cancel starts disabled in the designer and becomes usable only once analysis
                    // begins.
                    this.btnCancel.Enabled = true;
                }
            };

            this.SafeInvokeCallback(act);
        }
        #endregion

        #region Progress
        /// <summary>
        /// Example: Analyzing with the bar at 42 gives the analyzing text, three dots and " 42%". A
        /// state with no description gives just " 42%".
        /// </summary>
        private void UpdateProcess()
        {
            if (this.RelatedEditor != null)
            {
                this.lblProcess.Text = string.Format("{0} {1}%", GetStateDescStr(editorState), this.progressBar.Value);
            }
        }

        private string GetStateDescStr(enumEditorState state)
        {
            switch (state)
            {
                case enumEditorState.Loading:
                    return Lang.Get("loading") + "...";
                case enumEditorState.Analyzing:
                    return Lang.Get("analyzing_waveform") + "...";
                case enumEditorState.Processing:
                    return Lang.Get("rec_record_Processing") + "...";
                case enumEditorState.Exporting:
                    return Lang.Get("exporting") + "...";
            }

            return "";
        }
        #endregion

        #region Layout
        private void LoadVisualStyle()
        {
            this.lblTitle.Font = Fonts.Font14Bold;

            this.picWait.Image = ResMgr.Table.AudioFileProcessing;
        }

        private void UpdateTitleShow()
        {
            // Sizes the title to its text plus 24 scaled pixels, centres it, and butts the icon
            // against its left edge. For example, client width 484 and title width 200 put the
            // title at 142 and a 16-pixel icon at 126.
            this.lblTitle.Width = lblTitle.PreferredWidth + DpiHelper.GetScaledValue(24, ScaleXY.X);
            this.lblTitle.Left = this.ClientRectangle.Left + (this.ClientRectangle.Width - lblTitle.Width) / 2;
            this.picWait.Left = lblTitle.Left - picWait.Width;

            picWait.Top = lblTitle.Top + (lblTitle.Height - picWait.Height) / 2;
        }

        /// <summary>
        /// Centres the icon-plus-title span by moving only the icon. For example, width 484 with a
        /// 312-wide title and 16-wide icon puts the icon at (484 - 328) / 2 = 78. UpdateTitleShow
        /// in OnLoad repositions both later.
        /// </summary>
        private void UpdateLayout()
        {
            this.SuspendLayout();

            var width = lblTitle.Width + picWait.Width;

            picWait.Left = this.ClientRectangle.Left + (this.ClientRectangle.Width - width) / 2;
            picWait.Top = lblTitle.Top + (lblTitle.PreferredHeight - picWait.Height) / 2;

            lblProcess.Size = DpiHelper.GetScaledSize(300, 24);

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = Lang.Get("audio_editor");
            btnCancel.TextStr = Lang.Get("cancel");
            // This is a placeholder until UpdateProcess replaces it on the first progress, Loading
            // or Analyzing event.
            lblProcess.Text = string.Format("{0}...", Lang.Get("processing"));

            UpdateLayout();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new RoundButton();
            this.picWait = new PictureBox();
            this.progressBar = new CustomProgressBar();
            this.lblProcess = new Label();
            this.lblTitle = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AutoWidth = false;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.ColorStyle = RoundButton.ButtonColorStyle.HollowedCancel;
            this.btnCancel.DownImage = null;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new Font("微软雅黑", 9F);
            this.btnCancel.HoverImage = null;
            this.btnCancel.HPadding = 32;
            this.btnCancel.ImageSize = new Size(0, 0);
            this.btnCancel.Location = new Point(186, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new Size(116, 34);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TextStr = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // picWait
            // 
            this.picWait.Location = new Point(68, 50);
            this.picWait.Name = "picWait";
            this.picWait.Size = new Size(16, 16);
            this.picWait.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picWait.TabIndex = 3;
            this.picWait.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = Color.FromArgb(240, 242, 245);
            this.progressBar.ForeColor = Color.FromArgb(138, 212, 115);
            this.progressBar.Location = new Point(82, 118);
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(320, 16);
            this.progressBar.TabIndex = 2;
            this.progressBar.Value = 0;
            // 
            // lblProcess
            // 
            this.lblProcess.Location = new Point(92, 82);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new Size(300, 24);
            this.lblProcess.TabIndex = 1;
            this.lblProcess.Text = "Processing...";
            this.lblProcess.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new Point(118, 42);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(312, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "File title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // AudioLoadingForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(484, 216);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picWait);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.lblTitle);
            this.HeaderColor = Color.FromArgb(239, 246, 253);
            this.Name = "AudioLoadingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
