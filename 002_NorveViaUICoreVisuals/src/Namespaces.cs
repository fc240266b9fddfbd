// Namespaces that files of other parts import and that hold no type yet; an empty namespace is not
// visible from other assemblies.
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.EventArguments { internal static class NamespaceDoc { } }
