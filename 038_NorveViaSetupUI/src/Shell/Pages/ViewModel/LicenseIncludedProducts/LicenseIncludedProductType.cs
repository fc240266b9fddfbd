/*
 * Two product kinds, Zalsalio = 0 and Ksec = 1.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.LicenseIncludedProducts
{
    public enum LicenseIncludedProductType
    {
        Zalsalio,
        Ksec
    }
}
