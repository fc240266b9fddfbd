/*
 * String tags for licensing areas. BetaEol's value is "BetaEndOfLicense", not the field name.
 */
namespace NorveVia.Kis.UI.Licensing.Services;

public static class LicensingTags
{
  public const string LicenseManager = "LicenseManager";
  public const string LicenseActivation = "LicenseActivation";
  public const string BetaEol = "BetaEndOfLicense";
}
