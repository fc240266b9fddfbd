// Namespaces that files of this assembly import with using and from which they use no type.
// A using directive needs its namespace to exist, so each holds one internal marker type.

namespace Eka.Platform.Helpers.Win32 { internal static class NamespaceDoc { } }
