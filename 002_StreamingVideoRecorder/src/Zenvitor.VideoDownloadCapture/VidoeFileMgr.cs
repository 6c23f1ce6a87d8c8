using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using Newtonsoft.Json;

namespace Zenvitor.VideoDownloadCapture
{
	/// <summary>
	/// 录制列表的保存与读取
	/// </summary>
	public static class VidoeFileMgr
	{
		static readonly string ListFile = Path.Combine(AppSettings.UserAppDataPath, "RecordFiles.json");
		static readonly ILog log = LogManager.GetLogger(typeof(VidoeFileMgr));

		public static List<RecordAVFile> LoadFileInfo()
		{
			try
			{
				if (File.Exists(ListFile))
					return JsonConvert.DeserializeObject<List<RecordAVFile>>(File.ReadAllText(ListFile)) ?? new List<RecordAVFile>();
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to load record list, {0}.", ex.Message);
			}
			return new List<RecordAVFile>();
		}

		/// <summary>
		/// 保存列表；正在处理的文件不保存
		/// </summary>
		public static void SaveFileInfo(List<RecordAVFile> list)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(ListFile));
				File.WriteAllText(ListFile, JsonConvert.SerializeObject(list.FindAll(f => f != null && f.CanOperate), Formatting.Indented));
			}
			catch (Exception ex)
			{
				log.ErrorFormat("Failed to save record list, {0}.", ex.Message);
			}
		}

		public static void DeleteFiles(List<string> paths)
		{
			foreach (string path in paths)
			{
				try
				{
					File.Delete(path);
				}
				catch (Exception ex)
				{
					log.ErrorFormat("Failed to delete {0}, {1}.", path, ex.Message);
				}
			}
		}
	}
}
