// Namespaces of this assembly that its files and callers import with using and that hold no type those files use.

namespace NorveVia.UI.Common.Enums { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Interfaces { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Operations { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Services.FeatureUsageStatistics { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Services.Security { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Statistics.UiEventStatistics.Interfaces { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Unity { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.ViewModel { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.Metrics { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Shared.Statistics.Products { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Statistic.UiEventStatistics.Wpf { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.FocusedMode { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.Toasts { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.Info { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.Info.Common { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.FilteredEventsRequestInfo { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.ExpirationDateChangedInfo { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.WrongComputerEventInfo { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.ApplicationsBlockedInfo { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.FreeWhilePremiumBlockedInfo { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.TranslatableNotification { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Notifications.MobileQRInfo { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Mvvm.Legacy { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Statistic.Legacy.UiEventStatistics.EventModifier { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Common.Visuals.Native.Infrastructure { internal static class NamespaceDoc { } }
