using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;
using Zenvitor.Infrastructure.Extension;
using Zenvitor.Media.FFMpeg;
using Zenvitor.Net.Video;

namespace Zenvitor.VideoDownloadCapture.Download
{
	/// <summary>
	/// 下载任务基类（主动下载、被动下载）
	/// </summary>
	public abstract class VideoDownloader : INotifyPropertyChanged, IEquatable<VideoDownloader>, IDisposable
	{
		static readonly log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(VideoDownloader));

		/// <summary>
		/// 正在处理中的Url，避免重复添加和重复捕获
		/// </summary>
		public static readonly ConcurrentDictionary<string, object> ProcessingUrls = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		protected const string XmlElementName = "Downloader";
		protected static readonly ConcurrentDictionary<string, object> ExistPaths = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		protected System.Timers.Timer _timerSpeed = new System.Timers.Timer(500);
		protected DateTimeOffset _timeStart = DateTimeOffset.Now;
		protected TimeSpan _passedTimeOld;
		protected CancellationTokenSource _cts = new CancellationTokenSource();
		protected Task _taskAfterDownload;
		protected bool _specifyPath;
		protected bool _lazyInitialized;
		protected long _allGetSize;
		protected long _allExistSize;
		protected long _totalSize;
		protected VideoConvert videoConverter;

		readonly List<KeyValuePair<DateTime, string>> logs = new List<KeyValuePair<DateTime, string>>();
		readonly string subDir;
		string specifiedFileTitle;
		DownloadStatus status = DownloadStatus.None;
		string fileName;
		string outFile;
		double progress;
		long speed = long.MinValue;
		long size;
		string source;
		long duration;

		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler<DataEventArgs<VideoDownloader[]>> Redirecting;

		protected VideoDownloader(DwonloaderPresetParams dpParams)
		{
			specifiedFileTitle = dpParams?.PreferedFileTitle;
			subDir = dpParams?.SubDir;
			fileName = GetFileNameFromSuggested(specifiedFileTitle, "mp4");
			CreateTime = DateTime.Now;
			_timerSpeed.Elapsed += (s, e) => OnTimerSpeedElapsed(s, e);
		}

		#region Properties

		public abstract string Url { get; }
		public abstract string RealUrl { get; }
		public abstract enumProtocolType VideoType { get; }

		public virtual enumVideoQuality Quality
		{
			get { return enumVideoQuality.Hign; }
		}

		public DownloadStatus Status
		{
			get { return status; }
			set
			{
				if (status == value)
					return;
				status = value;
				OnPropertyChanged("Status");
			}
		}

		public DownloadMode Mode { get; set; }

		public string FileName
		{
			get { return fileName; }
			set
			{
				if (fileName == value)
					return;
				fileName = value;
				OnPropertyChanged("FileName");
			}
		}

		public string FileTitle
		{
			get { return string.IsNullOrEmpty(FileName) ? string.Empty : Path.GetFileNameWithoutExtension(FileName); }
		}

		/// <summary>
		/// 扩展名，不含点
		/// </summary>
		public string FileExt
		{
			get { return string.IsNullOrEmpty(FileName) ? string.Empty : Path.GetExtension(FileName).TrimStart('.'); }
		}

		/// <summary>
		/// 用户指定的文件名（含扩展名）
		/// </summary>
		public string SpecifiedFileName
		{
			set
			{
				if (string.IsNullOrEmpty(value))
					return;
				specifiedFileTitle = Path.GetFileNameWithoutExtension(value);
				lock (ExistPaths)
				{
					if (!string.IsNullOrEmpty(OutFile))
					{
						object removed;
						ExistPaths.TryRemove(OutFile, out removed);
						OutFile = Path.GetDirectoryName(OutFile).GetValidPath(value, ExistPaths.Keys.ToArray());
						ExistPaths.TryAdd(OutFile, null);
						FileName = Path.GetFileName(OutFile);
					}
					else
					{
						FileName = value;
					}
				}
			}
		}

		public string SuggestFileName { get; set; }
		public string OriginalUrl { get; set; }
		public DetectedVideoInfo DetectedVideoInfo { get; set; }

		public string OutFile
		{
			get { return outFile; }
			set
			{
				if (outFile == value)
					return;
				outFile = value;
				OnPropertyChanged("OutFile");
			}
		}

		public string TempPath { get; set; }

		/// <summary>
		/// 进度 0-1
		/// </summary>
		public double Progress
		{
			get { return progress; }
			set
			{
				if (progress.ApproxEquals(value))
					return;
				progress = value;
				OnPropertyChanged("Progress");
			}
		}

		/// <summary>
		/// 速度 B/s，long.MinValue 为未知
		/// </summary>
		public long Speed
		{
			get { return speed; }
			set
			{
				if (speed == value)
					return;
				speed = value;
				OnPropertyChanged("Speed");
			}
		}

		public long Size
		{
			get { return size; }
			set
			{
				if (size == value)
					return;
				size = value;
				OnPropertyChanged("Size");
			}
		}

		public string Source
		{
			get { return source; }
			set
			{
				if (source == value)
					return;
				source = value;
				OnPropertyChanged("Source");
			}
		}

		public bool FromPaste { get; set; }
		public bool OutputAsAudio { get; set; }

		public bool InDownloadingProgress
		{
			get
			{
				var currentStatus = Status;
				return currentStatus == DownloadStatus.Initializing || currentStatus == DownloadStatus.Initialized || currentStatus == DownloadStatus.Starting || currentStatus == DownloadStatus.Downloading
					|| currentStatus == DownloadStatus.Redirecting || currentStatus == DownloadStatus.Merging || currentStatus == DownloadStatus.Converting;
			}
		}

		public bool AllowRename
		{
			get { return Status != DownloadStatus.Merging && Status != DownloadStatus.Converting && Status != DownloadStatus.Redirecting; }
		}

		public DateTime CreateTime { get; set; }
		public DateTime CompleteTime { get; set; }

		/// <summary>
		/// 时长（秒）
		/// </summary>
		public long Duration
		{
			get { return duration; }
			set
			{
				if (duration == value)
					return;
				duration = value;
				OnPropertyChanged("Duration");
			}
		}

		public TimeSpan PassedTime { get; set; }
		public AggregateException Exception { get; set; }

		public IList<KeyValuePair<DateTime, string>> DownloadLogs
		{
			get
			{
				lock (logs)
				{
					return logs.ToList();
				}
			}
		}

		protected string CacheDir
		{
			get { return Path.Combine(AppSettings.UserAppDataPath, "DownloadCache"); }
		}

		protected string SpecifiedFileTitle
		{
			get { return specifiedFileTitle; }
		}

		#endregion

		#region Public methods

		public void Start()
		{
			lock (logs)
			{
				if (InDownloadingProgress)
					return;
				Status = DownloadStatus.Starting;
			}
			_cts = new CancellationTokenSource();
			_timeStart = DateTimeOffset.Now;
			_passedTimeOld = PassedTime;
			Exception = null;
			AddToLogs("Start.");
			_timerSpeed.Start();
			try
			{
				InterStartNew();
			}
			catch (System.Exception ex)
			{
				AddToLogs("Start: Exception=" + ex);
				_timerSpeed.Stop();
				Status = DownloadStatus.Failed;
			}
		}

		public void Stop(bool canRestart)
		{
			AddToLogs(string.Format("Stop: {0}, can restart: {1}.", Status, canRestart));
			if (Status == DownloadStatus.None || Status == DownloadStatus.Paused || Status == DownloadStatus.Starting)
			{
				_cts.Cancel();
				_timerSpeed.Stop();
				Status = canRestart ? DownloadStatus.None : DownloadStatus.Stopped;
				return;
			}
			InterStop(canRestart);
		}

		public void Delete(bool deleteInfo, bool deleteFile, bool deleteTemp, bool deleteLogs)
		{
			Stop(false);
			if (deleteFile && File.Exists(OutFile))
			{
				try
				{
					File.Delete(OutFile);
				}
				catch (System.Exception ex)
				{
					s_log.ErrorFormat("Error in deleting file: {0}, {1}.", OutFile, ex.Message);
				}
			}
			if (deleteTemp && !string.IsNullOrEmpty(TempPath) && Directory.Exists(TempPath))
			{
				try
				{
					Directory.Delete(TempPath, true);
				}
				catch (System.Exception ex)
				{
					s_log.ErrorFormat("Error in deleting temp dir: {0}, {1}.", TempPath, ex.Message);
				}
			}
			if (deleteLogs)
			{
				lock (logs)
				{
					logs.Clear();
				}
			}
			if (deleteInfo)
			{
				object removed;
				if (OutFile != null)
					ExistPaths.TryRemove(OutFile, out removed);
				if (TempPath != null)
					ExistPaths.TryRemove(TempPath, out removed);
				DisposeDownloadInfo();
			}
		}

		public void Dispose()
		{
			Stop(false);
			_timerSpeed.Dispose();
			DisposeDownloadInfo();
		}

		public virtual bool Equals(VideoDownloader other)
		{
			return other != null && other.GetType() == GetType() && other.Quality == Quality;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as VideoDownloader);
		}

		public override int GetHashCode()
		{
			return (int)Quality;
		}

		#endregion

		#region Protected methods

		protected Task Initialize(CancellationToken token)
		{
			Status = DownloadStatus.Initializing;
			return Task.Factory.StartNew(() =>
			{
				InitializeResult result;
				try
				{
					result = InterInitialize();
				}
				catch (System.Exception ex)
				{
					result = new InitializeResult { Status = DownloadStatus.Failed, Exception = new AggregateException(ex) };
				}
				if (token.IsCancellationRequested)
					return;

				if (!_specifyPath && !string.IsNullOrEmpty(result.FileName))
					FileName = result.FileName;
				if (result.Size > 0)
					Size = result.Size;
				if (!string.IsNullOrEmpty(result.Source))
					Source = result.Source;
				if (result.Exception != null)
					Exception = result.Exception;
				_lazyInitialized = false;

				if (result.Status == DownloadStatus.Redirecting && result.RedirectTarget != null && result.RedirectTarget.Length > 0)
				{
					var targets = result.RedirectTarget.Select(info => (VideoDownloader)new VideoDownloaderPassive(info, new DwonloaderPresetParams { PreferedFileTitle = specifiedFileTitle, SubDir = subDir })
					{
						OutputAsAudio = OutputAsAudio,
						FromPaste = FromPaste,
						SuggestFileName = SuggestFileName,
						OriginalUrl = Url,
					}).ToArray();
					AddToLogs(string.Format("Initialize: Redirecting to {0} target(s).", targets.Length));
					Status = DownloadStatus.Redirecting;
					_cts.Cancel();
					_timerSpeed.Stop();
					Redirecting?.Invoke(this, new DataEventArgs<VideoDownloader[]>(targets));
					return;
				}
				if (result.Status == DownloadStatus.Failed || result.Status == DownloadStatus.Stopped)
				{
					_timerSpeed.Stop();
					if (result.Status == DownloadStatus.Stopped)
						_cts.Cancel();
				}
				Status = result.Status == DownloadStatus.Redirecting ? DownloadStatus.Failed : result.Status;
			}, token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
		}

		protected abstract InitializeResult InterInitialize();
		protected abstract void InterStartNew();
		protected abstract void InterStop(bool canRestart);
		protected abstract XElement SaveToXml();

		internal XElement ToXml()
		{
			return SaveToXml();
		}

		protected virtual void DisposeDownloadInfo()
		{
			DetectedVideoInfo = null;
		}

		protected virtual void OnTimerSpeedElapsed(object sender, ElapsedEventArgs e)
		{
			PassedTime = _passedTimeOld + (DateTimeOffset.Now - _timeStart);
		}

		protected static DownloadStatus GetStatusFromXmlStr(string s)
		{
			switch (s)
			{
			case "1":
				return DownloadStatus.Done;
			case "-1":
				return DownloadStatus.Failed;
			default:
				return DownloadStatus.Stopped;
			}
		}

		protected void AddToLogs(string s)
		{
			lock (logs)
			{
				logs.Add(new KeyValuePair<DateTime, string>(DateTime.Now, s));
			}
		}

		protected void WriteDownloadLogs()
		{
			s_log.InfoFormat("Download logs of {0}:{1}{2}", Url, Environment.NewLine,
				string.Join(Environment.NewLine, DownloadLogs.Select(pair => string.Format("[{0}] : {1}", pair.Key, pair.Value))));
		}

		protected void SetCompleteTimeAndDuration()
		{
			CompleteTime = DateTime.Now;
			try
			{
				var seconds = CommonClass.GetMediaDuration(OutFile);
				if (seconds >= 0)
					Duration = Convert.ToInt64(seconds);
			}
			catch (System.Exception ex)
			{
				s_log.ErrorFormat("Error in getting duration: {0}, {1}.", OutFile, ex.Message);
			}
		}

		/// <summary>
		/// 输出目录（含子目录）下不重名的输出路径，调用者持有ExistPaths锁
		/// </summary>
		protected string GetOutputFilePath()
		{
			var dir = string.IsNullOrEmpty(subDir) ? AppSettings.DownloadOutputDir : Path.Combine(AppSettings.DownloadOutputDir, FileNameHelper.RemoveErrorChars(subDir));
			Directory.CreateDirectory(dir);
			return dir.GetValidPath(FileName, ExistPaths.Keys.ToArray());
		}

		protected string GetFileNameFromSuggested(string suggested, string ext)
		{
			var title = FileNameHelper.RemoveErrorChars(suggested ?? string.Empty).Trim();
			if (string.IsNullOrEmpty(title))
				title = FileNameHelper.GetFileNameFromTime(DateTimeOffset.Now, false);
			if (title.Length > 120)
				title = title.Substring(0, 120);
			ext = (ext ?? string.Empty).Trim().TrimStart('.');
			if (string.IsNullOrEmpty(ext))
				ext = "mp4";
			return title.EndsWith("." + ext, StringComparison.OrdinalIgnoreCase) ? title : title + "." + ext;
		}

		/// <summary>
		/// 按文件头修正扩展名（flv、webm、mp4）
		/// </summary>
		protected void TryCorrectionFileHeader()
		{
			try
			{
				var header = new byte[12];
				using (var fs = File.OpenRead(OutFile))
				{
					if (fs.Read(header, 0, header.Length) < header.Length)
						return;
				}
				string ext = null;
				if (header[0] == 'F' && header[1] == 'L' && header[2] == 'V')
					ext = "flv";
				else if (header[0] == 0x1A && header[1] == 0x45 && header[2] == 0xDF && header[3] == 0xA3)
					ext = FileExt.Equals("mkv", StringComparison.OrdinalIgnoreCase) ? null : "webm";
				else if (header[4] == 'f' && header[5] == 't' && header[6] == 'y' && header[7] == 'p')
					ext = new[] { "mp4", "m4a", "m4v", "mov", "3gp" }.Contains(FileExt.ToLowerInvariant()) ? null : "mp4";
				if (ext == null || ext.Equals(FileExt, StringComparison.OrdinalIgnoreCase))
					return;
				lock (ExistPaths)
				{
					var path = Path.GetDirectoryName(OutFile).GetValidPath(FileTitle, "." + ext, ExistPaths.Keys.ToArray());
					new FileInfo(OutFile).MoveToOverwrite(path);
					AddToLogs(string.Format("File header corrected: {0} -> {1}", OutFile, path));
					OutFile = path;
					FileName = Path.GetFileName(path);
					ExistPaths.TryAdd(path, null);
				}
			}
			catch (System.Exception ex)
			{
				s_log.ErrorFormat("Error in correcting file header: {0}, {1}.", OutFile, ex.Message);
			}
		}

		protected void OnConvertingFinished(string file)
		{
			AddToLogs("Converting: finished. " + file);
			try
			{
				Size = new FileInfo(OutFile).Length;
			}
			catch
			{
			}
			SetCompleteTimeAndDuration();
			Progress = 1;
			Status = DownloadStatus.Done;
			WriteDownloadLogs();
		}

		protected void OnConvertingError()
		{
			AddToLogs("Converting: error.");
			Status = DownloadStatus.Failed;
			WriteDownloadLogs();
		}

		protected void OnConvertingProgress(double p)
		{
			Progress = p;
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
