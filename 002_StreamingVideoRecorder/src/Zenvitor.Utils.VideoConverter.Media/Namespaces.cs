// Namespaces that AudioEditorForm and AudioExportForm import but use nothing from.
namespace Zenvitor.Utils.VideoConverter.Media { }
namespace Zenvitor.Net.Message { }
namespace Zenvitor.VideoDownloadCapture.CommClass { }
namespace Zenvitor.VideoDownloadCapture.Forms { }
