// Namespaces of this assembly that its files import with using and that hold no type those files use.

namespace NorveVia.UI.Platform.Balloons.Details { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Balloons.Details.ComponentSpecifics { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Balloons.Settings.View { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Log { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Balloons.Mapping { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Balloons.AutomaticBalloons.Services { internal static class NamespaceDoc { } }
