/*
 * Triggers for auto-closing: lost focus, mouse leave, or both together.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

public enum AutoCloseType
{
    LostFocus,
    MouseLeave,
    Both
}
