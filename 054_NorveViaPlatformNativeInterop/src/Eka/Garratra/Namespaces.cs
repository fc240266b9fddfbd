// Namespaces that files of the other assemblies import with using while no file of this assembly that
// declares a type in them builds yet. A using directive needs its namespace to exist, so each holds
// one internal marker type.

namespace NorveVia.Platform.NativeInterop.Eka.Garratra { internal static class NamespaceDoc { } }
