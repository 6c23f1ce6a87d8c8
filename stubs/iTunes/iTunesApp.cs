// Stands in for the iTunes program (its iTunesLib COM server): the library is a folder in the user's
// music folder, with an index file listing every file added (path, title, duration, time added).
using System;
using System.Globalization;
using System.IO;

namespace iTunesLib
{
	public class iTunesApp
	{
		/// <summary>
		/// The library folder, created on first use; throws when it can't be made (iTunes "not installed").
		/// </summary>
		public iTunesApp()
		{
			string music = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			if (string.IsNullOrEmpty(music))
			{
				music = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Music");
			}
			this.LibraryFolder = Path.Combine(music, "iTunes", "iTunes Media");
			Directory.CreateDirectory(this.LibraryFolder);
		}

		public string Version
		{
			get { return "1.0 (stand-in)"; }
		}

		public string LibraryFolder { get; private set; }

		public string IndexFile
		{
			get { return Path.Combine(Path.GetDirectoryName(this.LibraryFolder), "iTunes Library.txt"); }
		}

		/// <summary>
		/// Copies the file into the library and appends it to the index; false for a missing file.
		/// </summary>
		public bool AddFile(string path, double durationSeconds)
		{
			if (!File.Exists(path))
			{
				return false;
			}

			string title = Path.GetFileNameWithoutExtension(path);
			string ext = Path.GetExtension(path);
			string target = Path.Combine(this.LibraryFolder, title + ext);
			for (int i = 1; File.Exists(target); i++)
			{
				target = Path.Combine(this.LibraryFolder, string.Format("{0} {1}{2}", title, i, ext));
			}
			File.Copy(path, target);
			File.AppendAllText(this.IndexFile, string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2:0.###}\t{3:yyyy-MM-dd HH:mm:ss}\n",
				target, title, durationSeconds, DateTime.Now));
			return true;
		}
	}
}
