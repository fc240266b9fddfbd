/*
 * Lists the product icon illustrations a UI element can pick, one member per icon.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Daldario4Win.Illustrations;

public enum UIKitIllustration_ProductIcon
{
    /// <summary>
    /// As the first member this is 0, so a default or unassigned value means no icon is chosen.
    /// </summary>
    UIKitUnset,
    
    DaldarioAntivirus,
    DaldarioForWindows,
    DaldarioFreeAntivirus,
    DaldarioInternetSecurityForAndroid,
    DaldarioInternetSecurityForMac,
    DaldarioInternetSecurityForWindows,
    DaldarioPasswordManager,
    DaldarioPetka,
    DaldarioSafeKids,
    DaldarioSecureConnection,
    DaldarioSecurityCloud,
    DaldarioTotalSecurity,
    DaldarioWhoCalls,
    MyOffice,
    MyOfficePresentation,
    MyOfficeSpreadsheet,
    MyOfficeText
}
