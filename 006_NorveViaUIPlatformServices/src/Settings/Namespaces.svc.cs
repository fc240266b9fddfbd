// Namespaces that files of src/Settings and src/ViewNavigation import with using and that hold no type those files use.

namespace NorveVia.UI.Platform.Statistics.DataStructures { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Services.Settings.UnwantedProductScan { internal static class NamespaceDoc { } }
