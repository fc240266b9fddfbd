// Namespaces of this folder that the assemblies above import with using and that hold no built type yet
// (their files are left out). A using directive needs its namespace to exist in the referenced assembly,
// so each holds one internal marker type.

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId { internal static class NamespaceDoc { } }
namespace NorveVia.Platform.NativeInterop.Eka.Product.Skip.Messages.SkipSettings { internal static class NamespaceDoc { } }
