using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Zenvitor.CommUtilities
{
	public class Utils
	{
		public static string RegexGet(string input, string pattern, bool ignoreCase)
		{
			return Regex.Match(input ?? string.Empty, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None).Value;
		}

		public static string RegexGetGroup(string input, string pattern, int group, bool ignoreCase)
		{
			return Regex.Match(input ?? string.Empty, pattern, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None).Groups[group].Value;
		}

		public static object GetJsonValueFromKey(JObject json, string key, object defaultValue)
		{
			JToken token = json == null ? null : json[key];
			if (token == null || token.Type == JTokenType.Null)
			{
				return defaultValue;
			}
			JValue value = token as JValue;
			return value != null ? value.Value : token;
		}

		public static object GetJsonValueFromKey(JToken json, string[] path)
		{
			JToken token = json;
			foreach (string key in path)
			{
				token = token == null ? null : token[key];
			}
			JValue value = token as JValue;
			return value != null ? value.Value : token;
		}

		public static JObject ParseJson(string json)
		{
			try
			{
				return JObject.Parse(json);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static string GetProcessOutput(string fileName, string arguments, ref Exception error)
		{
			StringBuilder output = new StringBuilder();
			StringBuilder errorOutput = new StringBuilder();
			try
			{
				using (Process process = new Process())
				{
					process.StartInfo = new ProcessStartInfo(fileName, arguments)
					{
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						StandardOutputEncoding = Encoding.UTF8,
						StandardErrorEncoding = Encoding.UTF8
					};
					process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
					process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (errorOutput) errorOutput.AppendLine(e.Data); };
					process.Start();
					process.BeginOutputReadLine();
					process.BeginErrorReadLine();
					process.WaitForExit();
				}
			}
			catch (Exception ex)
			{
				error = ex;
			}
			return output.ToString() + errorOutput.ToString();
		}

		public static bool MoveFile(string source, string dest)
		{
			try
			{
				if (File.Exists(dest))
				{
					File.Delete(dest);
				}
				File.Move(source, dest);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static string MD5(string text, int length)
		{
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				string hash = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
				return length == 16 ? hash.Substring(8, 16) : hash;
			}
		}

		public static string GetUniqID()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		public static Array BubbleSort(Array items)
		{
			for (int i = items.Length - 1; i > 0; i--)
			{
				for (int j = 0; j < i; j++)
				{
					if (Comparer.Default.Compare(items.GetValue(j), items.GetValue(j + 1)) > 0)
					{
						object item = items.GetValue(j);
						items.SetValue(items.GetValue(j + 1), j);
						items.SetValue(item, j + 1);
					}
				}
			}
			return items;
		}

		public static string ParaseJsonFromNameValueCollection(NameValueCollection nvc)
		{
			JObject json = new JObject();
			foreach (string key in nvc.AllKeys)
			{
				json[key] = nvc[key];
			}
			return json.ToString(Formatting.None);
		}

		public static string GetHtmlTitle(string html)
		{
			return HttpUtility.HtmlDecode(RegexGetGroup(html, "<title[^>]*>([^<]*)</title>", 1, true)).Trim();
		}

		public static string FormatTimeFromSecond2String(int seconds, bool hideZeroHours)
		{
			TimeSpan time = TimeSpan.FromSeconds(seconds);
			if (hideZeroHours && time.TotalHours < 1)
			{
				return string.Format("{0:D2}:{1:D2}", time.Minutes, time.Seconds);
			}
			return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)time.TotalHours, time.Minutes, time.Seconds);
		}

		public static Dictionary<object, object> ParseQueryStringToDictionary(string query)
		{
			Dictionary<object, object> dic = new Dictionary<object, object>();
			foreach (string pair in (query ?? string.Empty).TrimStart('?').Split('&'))
			{
				int i = pair.IndexOf('=');
				if (i > 0)
				{
					dic[HttpUtility.UrlDecode(pair.Substring(0, i))] = HttpUtility.UrlDecode(pair.Substring(i + 1));
				}
			}
			return dic;
		}

		public static object GetValueFromDictionary(Dictionary<object, object> dic, object key, object defaultValue)
		{
			object value;
			return dic != null && dic.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static string[] MergerArray(string[] a, string[] b)
		{
			return (a ?? new string[0]).Concat(b ?? new string[0]).ToArray();
		}

		public static Dictionary<object, object> ParaseDictionaryFromJson(string json)
		{
			JObject obj = ParseJson(json);
			return obj == null ? null : obj.Properties().ToDictionary(p => (object)p.Name, p => (object)p.Value);
		}

		public static string RemoveInvalidChars(string name)
		{
			return Regex.Replace(name ?? string.Empty, "[\\\\/:*?\"<>|\\x00-\\x1f]", string.Empty);
		}

		public static string GetNoDuplicateName(string path)
		{
			string dir = Path.GetDirectoryName(path);
			string name = Path.GetFileNameWithoutExtension(path);
			string ext = Path.GetExtension(path);
			string result = path;
			for (int i = 1; File.Exists(result) || Directory.Exists(result); i++)
			{
				result = Path.Combine(dir, string.Format("{0} ({1}){2}", name, i, ext));
			}
			return result;
		}
	}
}
