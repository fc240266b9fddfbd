// Stand-in for the Zalsalio UI host (absent): namespaces of the host that 052's built files import with using and that hold no type those files use.

namespace NorveVia.Zalsalio.UI.Common.ExtendedLogging { internal static class NamespaceDoc { } }
