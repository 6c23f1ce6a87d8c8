// Stand-in for the Microsoft.VisualBasic runtime (namespace Microsoft.VisualBasic), which Debian's Mono lacks:
// only the members 001 calls.
using System;

namespace Microsoft.VisualBasic
{
	public enum DateInterval
	{
		Second = 9
	}

	public enum FirstDayOfWeek
	{
		Sunday = 1
	}

	public enum FirstWeekOfYear
	{
		Jan1 = 1
	}

	public sealed class DateAndTime
	{
		private DateAndTime()
		{
		}

		public static DateTime Now
		{
			get
			{
				return DateTime.Now;
			}
		}

		public static long DateDiff(DateInterval Interval, DateTime Date1, DateTime Date2, FirstDayOfWeek DayOfWeek, FirstWeekOfYear WeekOfYear)
		{
			if (Interval != DateInterval.Second)
			{
				throw new ArgumentException("Interval");
			}
			return (long)Date2.Subtract(Date1).TotalSeconds;
		}
	}

	public sealed class Interaction
	{
		private Interaction()
		{
		}

		public static object IIf(bool Expression, object TruePart, object FalsePart)
		{
			return Expression ? TruePart : FalsePart;
		}
	}
}
