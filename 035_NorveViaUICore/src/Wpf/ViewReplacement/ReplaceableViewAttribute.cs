using System;

namespace NorveVia.UI.Core.Wpf.ViewReplacement;

/// <summary>
/// Marks a view that another view may stand in for; the controller of the given type
/// (an <see cref="IViewReplacementController"/>) tells when the replacement is shown.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ReplaceableViewAttribute : Attribute
{
    public Type ReplacementControllerType { get; set; }
}
