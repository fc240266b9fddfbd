/*
 * Kinds of item in the share-license button; Count equals 3, the number of members declared before
 * it.
 */
namespace NorveVia.Kis.UI.Licensing.UserControls.ShareLicenseButton
{
  public enum ShareLicenseButtonItemType
  {
    Active,
    Add,
    Empty,
    Count
  }
}
