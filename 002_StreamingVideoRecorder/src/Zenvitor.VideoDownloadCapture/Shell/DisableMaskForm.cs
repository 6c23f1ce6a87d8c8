using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// A dark half-transparent cover laid over the main window while a dialog is open.
	/// </summary>
	public class DisableMaskForm : Form
	{
		public DisableMaskForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.Black;
			Opacity = 0.3;
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}
	}
}
