// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Pure.RestoreTool.Configuration { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.Configuration.CleanUp { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.Localization { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.Native { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.NativeInterop.FileSystem { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.NativeInterop.Security { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.WindowsShellInterop.Extensions { internal static class NamespaceDoc { } }
