// Stand-in for Prism's logging namespace: 020's bootstrapper imports it and uses none of its types.
namespace Prism.Logging { internal static class NamespaceDoc { } }
