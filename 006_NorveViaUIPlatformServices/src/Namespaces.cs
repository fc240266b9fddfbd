// Namespaces of this assembly that its callers import with using and that hold no type those files use.

namespace NorveVia.UI.Platform.Services.Alerts.Logging { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Alerts.Model { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Dispatching { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Helpers { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.IoC { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.ProductFeatures { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.TasksAndSettings { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.ViewModel { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Saas { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Saas.Entities { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.RemoteControlDetection { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Statistics.UiEventStatistics { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.NativeInterop.Adapters.Eka.Utils { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.NativeInterop.Eka.Common { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.AppCore.TaskManager.V2 { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Eka.AppCore.TaskManager.V2.Interceptors { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Updates.Extensions { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Updates.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.Agreements { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.TaskStructure { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.ThreatsDisinfector { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Controls.Notification { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Notification.Activation { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Framework.Utils { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Windows.Extensions { internal static class NamespaceDoc { } }
