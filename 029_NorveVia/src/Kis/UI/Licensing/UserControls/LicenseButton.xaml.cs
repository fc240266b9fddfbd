/*
 * Visual styles of the license button, numbered explicitly from 0 to 3, so each value stays fixed
 * if members are reordered.
 */
namespace NorveVia.Kis.UI.Licensing.UserControls
{
  public enum LicenseButtonType
  {
    Button = 0,
    SecondaryButton = 1,
    Link = 2,
    IconButton = 3
  }
}
