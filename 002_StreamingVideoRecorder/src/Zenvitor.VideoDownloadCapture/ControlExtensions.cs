using System.Windows.Forms;

namespace Zenvitor.VideoDownloadCapture
{
	public static class ControlExtensions
	{
		/// <summary>
		/// Runs the callback on the control's UI thread and waits for it.
		/// </summary>
		public static void SafeInvokeCallback(this Control control, MethodInvoker callback)
		{
			if (control.InvokeRequired)
				control.Invoke(callback);
			else
				callback();
		}

		/// <summary>
		/// Queues the callback on the control's UI thread.
		/// </summary>
		public static void SafeBeginInvokeCallback(this Control control, MethodInvoker callback)
		{
			if (control.IsHandleCreated)
				control.BeginInvoke(callback);
			else
				callback();
		}
	}
}
