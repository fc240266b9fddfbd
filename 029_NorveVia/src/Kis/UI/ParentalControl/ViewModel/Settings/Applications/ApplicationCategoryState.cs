/*
 * State of an application category: Blocked (zero), Allowed or Custom.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  public enum ApplicationCategoryState
  {
    Blocked,
    Allowed,
    Custom
  }
}
