/*
 * Declares a single-member icon enum whose default value, zero, is UIKitUnset.
 */
namespace NorveVia.UI.Framework.UiKit.Icons
{
    public enum UIKit48Icons
    {
        UIKitUnset
    }
}
