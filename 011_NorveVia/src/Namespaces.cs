// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Kis.UI.Balloons.Interfaces.Toasts { }
namespace NorveVia.Kis.UI.Common.HtmlConverter { }
namespace NorveVia.Kis.UI.Common.Services.Purchase.Scenarios { }
namespace NorveVia.Kis.UI.Balloons.Properties { }
namespace NorveVia.Kis.UI.Balloons.Toasts.Helpers { }
namespace NorveVia.Kis.UI.Balloons.View.NotificationType.ProductIntegration { }
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher { }
namespace NorveVia.Platform.NativeInterop.Eka.Vpn { }
namespace NorveVia.Platform.UI.Toasts { }
namespace NorveVia.UI.Framework.Eka.Comparers { }
