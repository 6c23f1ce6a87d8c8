// Namespaces the files import without using anything from them.
namespace Zenvitor.Infrastructure { }
namespace Zenvitor.Infrastructure.Utils { }
namespace Zenvitor.Infrastructure.CommunicationHelper { }
namespace ZenvitorWinApi { }
namespace Zenvitor.Utils { }
namespace Zenvitor.Utils.ScreenRecorder { }
namespace Zenvitor.Utils.VideoGrabber.SpbControls { }
namespace Zenvitor.Common.Languages { }
namespace Zenvitor.AudioEditor.UI { }
namespace Zenvitor.Net.Video.Spider { }
namespace Zenvitor.VideoDownloadCapture.Common { }
namespace Zenvitor.VideoDownloadCapture.Properties { }
namespace Zenvitor.CommUtilities.Extension { }
namespace Zenvitor.CommUtilities.ComControl { }
