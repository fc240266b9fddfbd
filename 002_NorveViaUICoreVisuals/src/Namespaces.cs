// Namespaces that files of other parts import and that hold no type yet; an empty namespace is not
// visible from other assemblies.
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.EventArguments { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Ucp { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Shell { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Interfaces { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Controls.Browser.Hyperlinks { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Garratra { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Ucp.Services { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Ucp.Services.AuthenticationSession { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Ucp.Services.CaptchaChallenge { internal static class NamespaceDoc { } }
namespace NorveVia.UI.Core.Visuals.Controls.DateDisplayControls.DynamicTimeDisplayVisuals { internal static class NamespaceDoc { } }
