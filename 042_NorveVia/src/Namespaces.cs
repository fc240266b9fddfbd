// Namespaces of the framework and its kit that this assembly's files import with using and that
// hold no type those files use.

namespace NorveVia.UI.Framework.Application { }
namespace NorveVia.UI.Framework.Automation.Core.Attributes { }
namespace NorveVia.UI.Framework.UiKit.Controls.Base { }
namespace NorveVia.UI.Framework.UiKit.Controls.Extensions { }
namespace NorveVia.UI.Framework.UiKit.ViewModel { }
