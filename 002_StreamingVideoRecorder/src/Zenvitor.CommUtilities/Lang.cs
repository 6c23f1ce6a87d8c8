using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Zenvitor.CommUtilities
{
	public class LangInfo
	{
		public string LanguageName { get; set; }

		public string DisplayName { get; set; }

		public string FilePath { get; set; }
	}

	/// <summary>
	/// Language texts: one "key=value" UTF-8 file per language, Languages/&lt;LanguageName&gt;.txt beside the exe
	/// (found from the exe itself, also when another program hosts it).
	/// </summary>
	public static class Lang
	{
		private static LangInfo[] langInfos = new LangInfo[0];
		private static Dictionary<string, string> texts = new Dictionary<string, string>();
		private static string currentLanguageName;

		public static LangInfo[] LangInfos
		{
			get { return langInfos; }
		}

		public static string CurrentLanguageName
		{
			get { return currentLanguageName; }
			set
			{
				foreach (var info in langInfos)
				{
					if (info.LanguageName == value)
					{
						texts = ReadFile(info.FilePath);
						currentLanguageName = value;
						break;
					}
				}
			}
		}

		public static void Init(string path, bool loadDefault)
		{
			string langDir = string.IsNullOrEmpty(path) ? Path.Combine(Path.GetDirectoryName(typeof(Lang).Assembly.Location), "Languages") : path;

			var infos = new List<LangInfo>();
			if (Directory.Exists(langDir))
			{
				foreach (var file in Directory.GetFiles(langDir, "*.txt"))
				{
					string name = Path.GetFileNameWithoutExtension(file);
					infos.Add(new LangInfo { LanguageName = name, DisplayName = name, FilePath = file });
				}
			}
			infos.Sort((a, b) => string.Compare(a.LanguageName, b.LanguageName, StringComparison.Ordinal));
			langInfos = infos.ToArray();

			if (loadDefault)
				CurrentLanguageName = "English";
		}

		public static string Get(string key, bool a = false, bool b = false)
		{
			string value;
			if (key != null && texts.TryGetValue(key, out value))
				return value;
			return key;
		}

		private static Dictionary<string, string> ReadFile(string file)
		{
			var dict = new Dictionary<string, string>();
			foreach (var line in File.ReadAllLines(file, Encoding.UTF8))
			{
				int pos = line.IndexOf('=');
				if (pos > 0)
					dict[line.Substring(0, pos)] = line.Substring(pos + 1);
			}
			return dict;
		}
	}
}
