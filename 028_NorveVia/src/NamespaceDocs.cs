// Namespaces that other assemblies import with using and that hold no type of their own here;
// a marker type each, since an empty namespace is not seen from another assembly.

namespace NorveVia.Kis.UI.Reporting { internal static class NamespaceDoc { } }
namespace NorveVia.Kis.UI.Services.Scan { internal static class NamespaceDoc { } }
