using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.App;
using Zenvitor.VideoDownloadCapture;

namespace Tests.Shell
{
	// Small helpers of the shell tests: a mouse click as a control receives it, private members, internal types.
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		// What a control receives from a left click in its middle (move, down, click, mouse click, up).
		public static void Click(Control c)
		{
			var e = new MouseEventArgs(MouseButtons.Left, 1, c.Width / 2, c.Height / 2, 0);
			Call(c, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
			Call(c, "OnMouseDown", e);
			Call(c, "OnClick", EventArgs.Empty);
			Call(c, "OnMouseClick", e);
			Call(c, "OnMouseUp", e);
		}

		public static object Call(object o, string method, params object[] args) =>
			o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

		public static T Get<T>(object o, string field)
		{
			for (var t = o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(field, Any);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, field);
		}

		// A static member of a type of the program that tests can't name (internal).
		public static object Static(string type, string member, params object[] args)
		{
			var t = typeof(Program).Assembly.GetType("Zenvitor.VideoDownloadCapture." + type, true);
			var p = t.GetProperty(member, Any);
			if (p != null)
				return p.GetValue(null);
			return t.GetMethods(Any).First(m => m.Name == member && m.GetParameters().Length == args.Length
				&& m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok)).Invoke(null, args);
		}

		static Type Settings => typeof(Program).Assembly.GetType("Zenvitor.VideoDownloadCapture.AppSettings", true);

		// A setting of AppSettings (internal) by name.
		public static object Setting(string name) => Settings.GetProperty(name).GetValue(null);

		public static void Setting(string name, object value) => Settings.GetProperty(name).SetValue(null, value);

		public static string ConfigFile => System.IO.Path.Combine(Zenvitor.CommUtilities.Config.UserAppDataPath, "Config.ini");

		// The visible control of type T (and name, if given) in the open form.
		public static T Find<T>(Control form, string name = null) where T : Control =>
			AppFixture.Descendants(form).OfType<T>().First(c => c.Visible && (name == null || c.Name == name));

		public static string Texts(Control form) =>
			string.Join("\n", AppFixture.Descendants(form).Where(c => c.Visible).Select(c => c.Text + " " + TextStr(c)));

		static string TextStr(Control c) => c.GetType().GetProperty("TextStr")?.GetValue(c) as string;
	}
}
