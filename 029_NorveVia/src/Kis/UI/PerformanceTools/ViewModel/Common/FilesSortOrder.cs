/*
 * Sort orders for file lists: ByName (zero), Bigger, or Checked.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
  public enum FilesSortOrder
  {
    ByName,
    Bigger,
    Checked
  }
}
