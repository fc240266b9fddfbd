// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.UI.Platform.Balloons.Details { }
namespace NorveVia.UI.Platform.Balloons.Details.ComponentSpecifics { }
namespace NorveVia.UI.Platform.Balloons.Settings.View { }
namespace NorveVia.UI.Platform.Log { }
