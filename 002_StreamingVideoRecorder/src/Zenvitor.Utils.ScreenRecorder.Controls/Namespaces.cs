// Namespaces the recording windows import without using anything from them.
namespace Zenvitor.Common.Utility { }
namespace Zenvitor.CommUtilities.Extend { }
