/*
 * Factory contract whose parameterless Create yields a ShareLicenseViewModel.
 */
namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.Factories
{
  public interface IShareLicenseViewModelFactory
  {
    ShareLicenseViewModel Create();
  }
}
