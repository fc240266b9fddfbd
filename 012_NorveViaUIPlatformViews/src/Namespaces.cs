// Namespaces that this assembly's files import with using and that hold no type those files use.

namespace NorveVia.Platform.NativeInterop.Eka.Antimalware { }
namespace NorveVia.Platform.NativeInterop.Enums.Antimalware { }
namespace NorveVia.Platform.NativeInterop.Enums.Avengine { }
namespace NorveVia.UI.Core.Native { }
namespace NorveVia.UI.Core.Types { }
namespace NorveVia.UI.Framework.Prism.Extensions { }
namespace NorveVia.UI.Platform.Services.Windowing { }
namespace NorveVia.UI.Platform.Views.Utils { }
namespace NorveVia.UI.Platform.Presentation.UIExtension { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Views.PasswordProtection.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Platform.Presentation.Key { internal static class NamespaceDoc { } }
