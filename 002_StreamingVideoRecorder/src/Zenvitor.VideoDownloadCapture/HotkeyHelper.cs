using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvitor.WinAPI;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// Registers hot keys written as "Ctrl+Alt+E" (the [Hotkey] settings).
	/// </summary>
	public static class HotkeyHelper
	{
		private static readonly List<Keys> registeredKeys = new List<Keys>();

		public static bool RegisterHotkey(string hotkey, MethodInvoker action)
		{
			var keyData = ParseHotkey(hotkey);
			if (keyData == Keys.None || !User32.RegisterHotKey(keyData, action))
				return false;

			registeredKeys.Add(keyData);
			return true;
		}

		public static void UnRegisterHotkeys()
		{
			foreach (var keyData in registeredKeys)
				User32.UnregisterHotKey(keyData);
			registeredKeys.Clear();
		}

		private static Keys ParseHotkey(string hotkey)
		{
			if (string.IsNullOrEmpty(hotkey))
				return Keys.None;

			var keyData = Keys.None;
			var keyCode = Keys.None;
			foreach (var part in hotkey.Split('+'))
			{
				var name = part.Trim();
				if (name.Equals("Ctrl", StringComparison.OrdinalIgnoreCase))
					keyData |= Keys.Control;
				else if (name.Equals("Alt", StringComparison.OrdinalIgnoreCase))
					keyData |= Keys.Alt;
				else if (name.Equals("Shift", StringComparison.OrdinalIgnoreCase))
					keyData |= Keys.Shift;
				else if (!Enum.TryParse(name, true, out keyCode))
					return Keys.None;
			}
			return keyCode == Keys.None ? Keys.None : keyData | keyCode;
		}
	}
}
