// Imported by the recording files, nothing used from them.
namespace Zenvitor.Utils.ScreenRecorder.Win32 { }
namespace Zenvitor.Utils.ScreenRecorder.VFW { }
namespace Zenvitor.Utils.Media.Rtc { }
