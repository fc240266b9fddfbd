// Namespaces that the other assemblies import with using and from which they use no type.
// A namespace exists for a referencing assembly only through a type in it, so each holds one
// internal marker type, invisible outside this assembly.

namespace NorveVia.UI.Core.TraceLog { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Diagnostics { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Commands { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.ApplicationControl { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Wpf.Interactivity { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Wmi { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Ucp.Interfaces { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Strings { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.NotifyPropertyChanged { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Logs { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Logging { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Logebus { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Log.Extensions { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Localization.EnvironmentServices { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Extensions.Observables { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Bundle { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.BitmapHandler { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Toasts.ToastConstructor.Template { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Attributes { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.ViewModel.Statistics { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Views.Widget.Methods { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Browser.View.PositionManager { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.ViewModel.NotificationCenter { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Ucp.Callbacks { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Utils { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Widget { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Browser.Services.Network.CookieManager { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Browser.Services.Network.Integration { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Browser.ViewModel { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Ipm.ParameterProviders { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Controls { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Ucp.Account { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.IoC.Metatypes { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Services.Resources { internal static class NamespaceDoc { } }
