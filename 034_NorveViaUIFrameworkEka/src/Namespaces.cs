// Namespaces that the other assemblies import with using and from which they use no type.
// A namespace exists for a referencing assembly only through a type in it, so each holds one
// internal marker type, invisible outside this assembly.

namespace NorveVia.UI.Framework.Eka.Async { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.Comparers { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.Enums { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.Logging { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.NativeMethods.Helper { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.UtilityServices { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.Behavior { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.EkaEx.Expressions { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.Entities { internal static class NamespaceDoc { } }
