// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Draveza.UI.Balloons.Interfaces.Toasts { }
namespace NorveVia.Draveza.UI.Common.HtmlConverter { }
namespace NorveVia.Draveza.UI.Common.Services.Purchase.Scenarios { }
namespace NorveVia.Kis.UI.Balloons.Properties { }
namespace NorveVia.Kis.UI.Balloons.Toasts.Helpers { }
