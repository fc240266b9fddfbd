/*
 * Picks this illustration's variant: Icon64, or the zero-valued UIKitUnset for none.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Daldario4Win.Illustrations;

public enum UIKitIllustration_PupwareProtection
{
    UIKitUnset,

    Icon64
}
