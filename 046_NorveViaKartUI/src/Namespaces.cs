// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Kart.UI.Common.Controls { }
namespace NorveVia.Kart.UI.Services.Report { }
namespace NorveVia.Kart.UI.Settings.View.ExploitPrevention { }
namespace NorveVia.Kart.UI.Settings.View.Notifications { }
namespace NorveVia.Kart.UI.Settings.View.PasswordProtection { }
namespace NorveVia.Kart.UI.Settings.View.Proxy { }
namespace NorveVia.Kart.UI.Settings.View.RemediationEngine { }
namespace NorveVia.Kart.UI.Settings.View.SettingsControl { }
namespace NorveVia.Kart.UI.Settings.View.SharedFolders { }
namespace NorveVia.Kart.UI.Settings.View.TypeObjects { }
namespace NorveVia.Kart.UI.Settings.ViewModel.ExploitPrevention { }
namespace NorveVia.Kart.UI.Shell.ViewModel { }
namespace NorveVia.Kart.UI.Alerts.ViewModel { }
namespace NorveVia.Kis.UI.Controls { }
namespace NorveVia.Kart.UI.ProductSettings.Service { }
namespace NorveVia.Kis.UI.Common.ComponentsConnector { }
namespace NorveVia.UI.Platform.Services.Eka { }
namespace NorveVia.Platform.UI.Shell.NavigationManager.Strategies { }
namespace NorveVia.Kart.UI.Common.INotificationDispatcher { }
namespace NorveVia.Kis.Core.Autotests { }
namespace NorveVia.Kart.UI.Registration.ViewModel.Controls { }
namespace NorveVia.Kart.UI.Strings { }
namespace NorveVia.Kis.UI.Common.Services.Telemetry.Kis { }
