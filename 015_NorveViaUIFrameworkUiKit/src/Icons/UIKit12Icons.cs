/*
 * Names a set of icons, numbered from zero in declaration order.
 */
namespace NorveVia.UI.Framework.UiKit.Icons;

public enum UIKit12Icons
{
    /// <summary>
    /// Zero, so an unassigned field of this enum holds it.
    /// </summary>
    UIKitUnset,
    Bullet,
    Check,
    Minus,
    Placeholder,
    Plus,
    ResizeInput,
    RingClock,
    Star,
}
