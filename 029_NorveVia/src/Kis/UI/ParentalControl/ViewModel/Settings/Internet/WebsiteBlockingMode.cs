/*
 * Website blocking mode: block the listed sites, or allow only the listed sites; BlackList is
 * zero, the default.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Internet
{
  public enum WebsiteBlockingMode
  {
    BlackList,
    WhiteList
  }
}
