namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  /// <summary>
  /// ESRB ratings as uint; the expressions evaluate to 3, 6, 10, 13, 17 and 18, in ascending order.
  /// </summary>
  public enum EsrbRatingCategories : uint
  {
    EarlyChildhood = 1U * 3,
    Everyone = 2U * 3,
    EveryoneTenPlus = 3U * 3 + 1,
    Teen = 4U * 3 + 1,
    Mature = 5U * 3 + 2,
    AdultsOnly = 6U * 3
  }
}
