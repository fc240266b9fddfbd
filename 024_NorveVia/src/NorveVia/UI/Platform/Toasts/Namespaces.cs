// Namespaces that callers import and that hold no type yet.
namespace NorveVia.UI.Platform.Toasts.Contracts { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Toasts.Contract { internal static class NamespaceDoc { } }
