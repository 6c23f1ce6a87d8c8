using log4net;
using System;

namespace Zenvitor.Net.Video.Logger
{
	public class Log
	{
		private static readonly ILog m_log = LogManager.GetLogger("Zenvitor.Net.Video");

		public static void i(string message)
		{
			m_log.Info(message);
		}

		public static void w(string message)
		{
			m_log.Warn(message);
		}

		public static void e(string message)
		{
			m_log.Error(message);
		}

		public static void e(Exception exception)
		{
			m_log.Error(exception.Message, exception);
		}
	}
}
