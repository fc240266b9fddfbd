// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.UI.Common.Extensibility.Shared.Plugins.Actions.Links { }
namespace NorveVia.UI.Core.Shared.Parameters.Params { }
