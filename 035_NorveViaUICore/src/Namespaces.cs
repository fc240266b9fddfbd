// Namespaces that the other assemblies import with using and from which they use no type.
// A namespace exists for a referencing assembly only through a type in it, so each holds one
// internal marker type, invisible outside this assembly.

namespace NorveVia.UI.Core.TraceLog { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Diagnostics { internal static class NamespaceDoc { } }
