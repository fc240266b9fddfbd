/*
 * Enum that matches UIKitIllustration_PasswordCategoryBackground name for name and number for
 * number, so casting through the integer keeps the same-named member.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_PasswordCategoryOverview
    {
        UIKitUnset = 0,
        CompromisedPassword = 1,
        DuplicatedPassword = 2,
        NotCheckedPassword = 3,
        StrongPassword = 4,
        WeakPassword = 5,
    }
}
