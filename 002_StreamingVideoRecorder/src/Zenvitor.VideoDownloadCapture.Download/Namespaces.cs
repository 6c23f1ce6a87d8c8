// Namespaces the download area's files import without using anything from them.
namespace Zenvitor.Infrastructure.SystemEx { }
namespace Zenvitor.Utils.IO { }
namespace Zenvitor.Utils.Net { }
namespace Zenvitor.Utils.Software { }
namespace Zenvitor.Utils.Web { }
namespace Zenvitor.WebSpider.Data { }
namespace Zenvitor.WebSpider.Model.Translation { }
namespace Zenvitor.VideoDownloadCapture.Download.VideoSite { }
namespace Zenvitor.VideoDownloadCapture.Download.Capture { }
namespace Zenvitor.VideoDownloadCapture.Download.API { }
namespace Zenvitor.VideoDownloadCapture.Save { }
namespace Zenvitor.VideoDownloadCapture.LoginRegister { }
namespace Zenvitor.VideoDownloadCapture.Properties { }
