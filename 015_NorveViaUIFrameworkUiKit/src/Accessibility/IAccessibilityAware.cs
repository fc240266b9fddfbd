namespace NorveVia.UI.Framework.UiKit.Accessibility;

/// <summary>
/// An element that can tell whether it is accessible: that a screen reader gets what it needs
/// from it (a name, for one).
/// </summary>
public interface IAccessibilityAware
{
    bool Validate();
}
