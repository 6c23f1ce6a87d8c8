using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	/// <summary>
	/// 只读的富文本标签
	/// </summary>
	public class RtfLabel : RichTextBox
	{
		public RtfLabel()
		{
			ReadOnly = true;
			BorderStyle = BorderStyle.None;
			ScrollBars = RichTextBoxScrollBars.None;
			TabStop = false;
		}
	}
}
