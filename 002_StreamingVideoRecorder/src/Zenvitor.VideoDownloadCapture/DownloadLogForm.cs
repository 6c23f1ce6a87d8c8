/*
 * Shows the Downloader's log as text, one "[key] : value" line per entry, with buttons to reload,
 * copy and close. The text is rebuilt on load and on Refresh. TextChanged enables Copy only while
 * there is text. Because the text box's own border is removed, OnPaint draws a one-pixel frame
 * around it on the form.
 */
using Zenvitor.CommUtilities;
using Zenvitor.VideoDownloadCapture.Download;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Zenvitor.VideoDownloadCapture
{
	public partial class DownloadLogForm : PopupFrameForm
	{
		private static readonly Pen textBoxBorderPen = new Pen(Color.FromArgb(214, 221, 229));
		public VideoDownloader Downloader { get; set; }
		public DownloadLogForm()
		{
			InitializeComponent();

			txtText.Font = Fonts.Font11;
			txtText.BorderStyle = BorderStyle.None;
			txtText.Size = DpiHelper.GetScaledSize(596, 284);

			OnLanguageChanged();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			UpdateLogText();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Rectangle rt = txtText.Bounds;
			// Growing the bounds by one pixel puts the frame just outside the text box, where the
			// form can paint, instead of under the control.
			rt.Inflate(1, 1);
			e.Graphics.DrawRectangle(textBoxBorderPen, rt);
		}

		void btnCopy_RegionClick(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txtText.Text))
			{
				ClipboardHelper.SetString(txtText.Text);
			}
		}

		void btnClose_RegionClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void btnRefresh_RegionClick(object sender, EventArgs e)
		{
			UpdateLogText();
		}

		private void txtText_TextChanged(object sender, EventArgs e)
		{
			btnCopy.Enabled = !string.IsNullOrEmpty(txtText.Text);
		}

		private void txtText_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			FileManager.OpenWebUrl(e.LinkText);
		}

		private void UpdateLogText()
		{
			// Clearing first means a null Downloader or an empty log leaves an empty box, and
			// TextChanged then disables Copy.
			txtText.Text = "";

			if (Downloader == null)
			{
				return;
			}

			var logList = Downloader.DownloadLogs;
			if (logList == null || logList.Count == 0)
			{
				return;
			}

			StringBuilder sb = new StringBuilder();

			foreach (var line in logList.Select(pair => {
				return string.Format("[{0}] : {1}\r\n", 
				                     pair.Key,
				                     pair.Value);
			}))
			{
				sb.Append(line);
			}

			txtText.Text = sb.ToString();
			// Puts the caret after the last entry.
			txtText.SelectionStart = txtText.TextLength;
		}

		/// <summary>
		/// Copy is resized to fit its localized text, made at least as wide as Close, and placed 12
		/// scaled pixels to the left of Close.
		/// </summary>
		private void UpdateLayout()
		{
			this.SuspendLayout();

			btnCopy.UpdateWidth();
			if(btnCopy.Width < btnClose.Width)
			{
				btnCopy.Width = btnClose.Width;
			}
			btnCopy.Left = btnClose.Left - DpiHelper.GetScaledValue(12, ScaleXY.X) - btnCopy.Width;

			this.ResumeLayout();
		}

		private void OnLanguageChanged()
		{
            btnRefresh.TextStr = Lang.Get("refresh", false, false);
            btnCopy.TextStr = Lang.Get("copy_to_clipboard", false, false);
            btnClose.TextStr = Lang.Get("main_tip_close", false, false);

			// New button captions change Copy's width, so its position is recomputed.
			UpdateLayout();
		}
	}
}
