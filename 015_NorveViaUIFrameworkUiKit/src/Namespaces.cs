// Namespaces that the other assemblies import with using and from which they use no type.
// A namespace exists for a referencing assembly only through a type in it, so each holds one
// internal marker type, invisible outside this assembly.

namespace NorveVia.UI.Framework.UiKit.Compatibility { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Threading { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Messaging { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Urls { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Traversal { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Tools { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Customizer { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Themes.LANROTOR { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Trace { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.Base.Buttons { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.UiKit.LANROTOR.Controls { internal static class NamespaceDoc { } }
