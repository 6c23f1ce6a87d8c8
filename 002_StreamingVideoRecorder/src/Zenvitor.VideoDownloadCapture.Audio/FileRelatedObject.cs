using System.IO;

namespace Zenvitor.VideoDownloadCapture.Audio
{
    public class FileRelatedObject
    {
        public string FullPath { get; private set; }

        public string FileName { get; private set; }

        public string Directory { get; private set; }

        public FileRelatedObject(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
            Directory = Path.GetDirectoryName(fullPath);
        }
    }
}
