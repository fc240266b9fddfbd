// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.Kes.UI.Balloons.BalloonNotifications { }
namespace NorveVia.Kes.UI.Reporting.Converters { }
namespace NorveVia.Kes.UI.Setup.Notifications.AppExtensionInfo { }
namespace NorveVia.Kes.UI.Setup.Notifications.MobileShortNumberUpdateInfo { }
namespace NorveVia.Kes.UI.Balloons.ViewModel { }
namespace NorveVia.Kes.UI.Balloons.Toasts { }
