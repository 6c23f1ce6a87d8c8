using System.ComponentModel;

namespace Zenvitor.VideoDownloadCapture.Controls
{
	public class SortableBindingList<T> : BindingList<T>
	{
	}
}
