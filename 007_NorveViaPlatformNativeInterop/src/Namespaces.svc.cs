// Namespaces of this assembly that the assemblies above it import with using and that hold no type of
// this assembly (the platform services' error reporting imports it). A using directive needs its
// namespace to exist in the referenced assembly, so it holds one internal marker type.

namespace NorveVia.Platform.NativeInterop.Contracts { internal static class NamespaceDoc { } }
