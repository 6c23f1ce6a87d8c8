namespace Zenvitor.Utils.ScreenRecorder
{
	/// <summary>
	/// 系统相关操作；桌面图标、任务栏在这里没有对应，不需要还原
	/// </summary>
	public static class SystemOperation
	{
		public static bool IsXPorOlder()
		{
			return false;
		}

		public static void RestoreIconsAndTray()
		{
		}
	}
}
