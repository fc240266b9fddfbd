// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Ksde.UI.Ipm.ViewModel.News { }
namespace NorveVia.Ksde.UI.Services.IpmServices.Announcements { }
namespace NorveVia.Ksde.UI.Services.Statistics.Legacy.UiStatistics { }
namespace NorveVia.Ksde.UI.Tables { }
namespace NorveVia.Ksde.UI.Utils.Extensions { }
namespace NorveVia.Ksde.UI.Enums { }
namespace NorveVia.Ksde.UI.Extensions.Ucp { }
namespace NorveVia.Ksde.UI.Localization.Localizer.Balloons { }
namespace NorveVia.Ksde.UI.MainWindow.Services.ActivationButton { }
namespace NorveVia.Ksde.UI.MainWindow.Services.NavigationPanel { }
namespace NorveVia.Ksde.UI.Resources { }
namespace NorveVia.Ksde.UI.Services.CheckForProductServicesUpdatesService { }
namespace NorveVia.Ksde.UI.Services.Eula { }
namespace NorveVia.Ksde.UI.Services.Licensing.Helpers { }
namespace NorveVia.Ksde.UI.Services.Notifications { }
namespace NorveVia.Ksde.UI.Services.Serializers { }
namespace NorveVia.Ksde.UI.Ucp.Service.Ready { }
namespace NorveVia.Ksde.UI.Ucp.ViewModel.Ready { }
namespace NorveVia.Ksde.UI.Ucp.ViewModel.Registration { }
namespace NorveVia.Ksde.UI.ViewModels.ViewNavigation { }
namespace NorveVia.Ksde.UI.Views.Shared { }
namespace NorveVia.Ksde.UI.Services.Core { }

// Imported by left-out files whose types in these namespaces are also left out (so the import alone is no error).
namespace NorveVia.Ksde.UI.Services.Statistics.UiStatistics { }
namespace NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics { }
namespace NorveVia.Ksde.UI.Services.Settings { }
namespace NorveVia.Ksde.UI.Alerts.ViewModel.License { }
namespace NorveVia.Ksde.UI.Services.PromotableVpnProvider { }
namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback { }
namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback { }
namespace NorveVia.Ksde.UI.Services.VpnProviderMode.FreeModeRevocation { }
namespace NorveVia.Ksde.UI.Feedback.ViewModel { }
namespace NorveVia.Ksde.UI.Settings.ViewModel.AvailableVpnProtocols { }
namespace NorveVia.Ksde.UI.OfferPrices.ViewModel { }
namespace NorveVia.Ksde.UI.Services.CompatibleBaseProductController { }
namespace NorveVia.Ksde.UI.MainWindow.Service { }
namespace NorveVia.Ksde.UI.Servers { }
namespace NorveVia.UI.Eka.View.Print { }
namespace NorveVia.Ksde.UI.Security.Permissions { }
namespace NorveVia.Ksde.UI.Statistic { }
namespace NorveVia.Ksde.UI.Statistics { }
namespace NorveVia.Ksde.UI.ViewNavigation { }
namespace NorveVia.Ui.Framework.Statistics.UiEvents { }
namespace NorveVia.Ksde.UI.Windows { }
namespace NorveVia.UI.Core.Shared.Ucp.Services.ReceivedUserAuthentication { }
namespace NorveVia.UI.Eka.Core { }
namespace NorveVia.UI.Framework.Eka.Core { }
namespace NorveVia.UI.Core.Shared.Browser { }

// Imported by the dashboard view models; no file holds a type in them.
namespace NorveVia.Ksde.UI.Servers.Common { }
namespace NorveVia.Ksde.UI.Properties { }
namespace NorveVia.Ksde.NativeInterop { }
namespace NorveVia.Ksde.NativeInterop.Kipm { }
