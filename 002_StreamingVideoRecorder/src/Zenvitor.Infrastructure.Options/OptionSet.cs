using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Zenvitor.Infrastructure.Options
{
	/// <summary>
	/// 按 "Name: value" 形式匹配行，匹配的交给对应的动作，返回未匹配的行
	/// </summary>
	public class OptionSet : IEnumerable
	{
		readonly List<KeyValuePair<string, Action<string>>> options = new List<KeyValuePair<string, Action<string>>>();
		readonly bool ignoreCase;
		readonly bool trimValue;

		public OptionSet(bool ignoreCase, bool trimValue)
		{
			this.ignoreCase = ignoreCase;
			this.trimValue = trimValue;
		}

		public void Add(string prototype, Action<string> action)
		{
			options.Add(new KeyValuePair<string, Action<string>>(prototype, action));
		}

		public IEnumerable<string> Parse(IEnumerable<string> lines)
		{
			var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			var unprocessed = new List<string>();
			foreach (var line in lines)
			{
				var option = options.FirstOrDefault(o => line != null && line.StartsWith(o.Key, comparison));
				if (option.Value == null)
				{
					unprocessed.Add(line);
					continue;
				}
				var value = line.Substring(option.Key.Length);
				option.Value(trimValue ? value.Trim() : value);
			}
			return unprocessed;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return options.GetEnumerator();
		}
	}
}
