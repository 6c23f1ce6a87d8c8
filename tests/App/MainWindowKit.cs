using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.App
{
	// Helpers of the main-window tests: reflection on the window's members, clicks, dialogs, and the web browser.
	static class MainWindowKit
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		public static T Get<T>(object target, string name)
		{
			for (Type t = target as Type ?? target.GetType(); ; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				if (f != null)
					return (T)f.GetValue(target is Type ? null : target);
				PropertyInfo p = t.GetProperty(name, All);
				if (p != null)
					return (T)p.GetValue(target is Type ? null : target);
			}
		}

		public static void Set(object target, string name, object value)
		{
			for (Type t = target as Type ?? target.GetType(); ; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				PropertyInfo p = t.GetProperty(name, All);
				if (f != null || p != null)
				{
					if (f != null)
						f.SetValue(target is Type ? null : target, value);
					else
						p.SetValue(target is Type ? null : target, value);
					return;
				}
			}
		}

		// The program's settings (AppSettings is internal).
		public static readonly Type Settings = typeof(Zenvitor.VideoDownloadCapture.Program).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings");

		public static object Call(object target, string name, params object[] args)
		{
			for (Type t = target as Type ?? target.GetType(); ; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length && x.GetParameters().Zip(args, (q, a) => a == null || q.ParameterType.IsInstanceOfType(a)).All(ok => ok));
				if (m != null)
					return m.Invoke(target is Type ? null : target, args);
			}
		}

		// A left click at the middle of rect (in c's client coordinates), as the control's own mouse handling sees it.
		public static void Click(Control c, Rectangle rect) =>
			Call(c, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0));

		public static void Click(Control c) => Click(c, c.ClientRectangle);

		// Clicks the menu item named name of the main window (a modal dialog it opens is left open).
		public static void Item(this AppFixture app, string name) => app.Begin(() => Get<ToolStripItem>(app.Main, name).PerformClick());

		// Waits for the dialog T and ends it with result.
		public static T End<T>(this AppFixture app, DialogResult result = DialogResult.Cancel) where T : Form
		{
			T form = app.WaitForm<T>();
			app.Run(() => form.DialogResult = result);
			app.Wait(() => !form.Visible);
			return form;
		}
	}
}
