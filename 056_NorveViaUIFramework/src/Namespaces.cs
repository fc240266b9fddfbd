// Namespaces that the other assemblies import with using and from which they use no type.
// A namespace exists for a referencing assembly only through a type in it, so each holds one
// internal marker type, invisible outside this assembly.

namespace NorveVia.UI.Framework.ComponentModel { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Contexts { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Diagnostic { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Dispose { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Extensions.Optional { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Guards.Contracts { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.IoC.Extensions { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.IoC.Modularity.Descriptors.Builders { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.IoC.Registration { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Localization.LocEngine { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Localization.Markup { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Localization.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Log.NoLoggers { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Log.TraceTags { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Logging { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.MicrosoftDiCompatibility { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Mvvm.Commands { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.ServiceLocation { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Services.Localization { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Services.Notifications { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.TheOldWay { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Threading.Actor { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Threading.Executing.Executors { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Threading.Operations { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Tracing { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Windowing.Dialogs { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Windowing.Threading { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Windowing.Visuals { internal static class NamespaceDoc { } }
