namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  /// <summary>
  /// PEGI ratings as uint; the expressions evaluate to 3, 7, 12, 16 and 18.
  /// </summary>
  public enum PegiRatingCategories : uint
  {
    Pegi3 = 1U * 3,
    Pegi7 = 2U * 3 + 1,
    Pegi12 = 4U * 3,
    Pegi16 = 5U * 3 + 1,
    Pegi18 = 6U * 3
  }
}
