// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Pure.RestoreTool.Configuration { internal static class NamespaceDoc { } }
namespace NorveVia.Pure.RestoreTool.Configuration.CleanUp { internal static class NamespaceDoc { } }
