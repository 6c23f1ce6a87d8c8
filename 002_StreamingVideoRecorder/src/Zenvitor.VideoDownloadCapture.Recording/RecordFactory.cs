/*
 * Maps a recording type to a new instance of its mode class, a fresh object on each call.
 * Unsupported types are logged and yield null, so callers must check the result before calling
 * DoRecording.
 */
using Zenvitor.Utils.Record;
using Zenvitor.Utils.ScreenRecorder;
using log4net;

namespace Zenvitor.VideoDownloadCapture.Recording
{
    static class RecordFactory
    {
        private static ILog log = LogManager.GetLogger(typeof(RecordFactory));

        public static IRecord CreateRecord(enumRecType type)
        {
            IRecord record = null;

            switch (type)
            {
                case enumRecType.Region:
                    record = new RegionRecord();
                    break;
                case enumRecType.AroundMouse:
                    record = new AroundMouseRecord();
                    break;
                case enumRecType.FullScreen:
                    record = new FullScreenRecord();
                    break;
                case enumRecType.Webcam:
                    record = new WebcamRecord();
                    break;
                case enumRecType.Audio:
                    record = new AudioRecord();
                    break;
                default:
                    // Any type not listed is logged as an error and leaves record null.
                    log.ErrorFormat("Not supported RecType {0}.", type.ToString());
                    break;
            }
            return record;
        }
    }
}
