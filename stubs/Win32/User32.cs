// Stands in for the user32 calls of the maker's Zenvitor.WinAPI wrapper (Windows only).
// Hot keys: Mono has no system-wide hot keys, so a registered key is caught while a window of this program
// has the focus (a message filter on WM_KEYDOWN/WM_SYSKEYDOWN).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenvitor.WinAPI
{
	public static class User32
	{
		/// <summary>
		/// Mono's TextBox draws its own caret, which can't be hidden from outside.
		/// </summary>
		public static bool HideCaret(IntPtr hWnd)
		{
			return false;
		}

		private static readonly Dictionary<Keys, MethodInvoker> hotKeys = new Dictionary<Keys, MethodInvoker>();
		private static HotKeyFilter filter;

		/// <summary>
		/// Registers keyData (key code with Control/Shift/Alt modifiers); false if that key is taken.
		/// </summary>
		public static bool RegisterHotKey(Keys keyData, MethodInvoker onHotKey)
		{
			lock (hotKeys)
			{
				if (hotKeys.ContainsKey(keyData))
					return false;
				hotKeys.Add(keyData, onHotKey);
				if (filter == null)
				{
					filter = new HotKeyFilter();
					Application.AddMessageFilter(filter);
				}
				return true;
			}
		}

		public static bool UnregisterHotKey(Keys keyData)
		{
			lock (hotKeys)
			{
				return hotKeys.Remove(keyData);
			}
		}

		private class HotKeyFilter : IMessageFilter
		{
			private const int WM_KEYDOWN = 0x0100;
			private const int WM_SYSKEYDOWN = 0x0104;

			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
					return false;

				MethodInvoker action;
				lock (hotKeys)
				{
					if (!hotKeys.TryGetValue((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys, out action))
						return false;
				}
				action();
				return true;
			}
		}
	}
}
