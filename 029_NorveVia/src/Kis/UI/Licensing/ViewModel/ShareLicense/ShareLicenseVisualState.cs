/*
 * Visual states of the share-license view; Common comes first, so it is zero and the default.
 */
namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense
{
  public enum ShareLicenseVisualState
  {
    Common,
    NotAbLicense,
    NotAbLicenseUnlimitedDeviceCount,
    DevicesUnknown,
    OnlyOneDeviceProtectionAllowed,
    AllDevicesAreProtected
  }
}
