namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  /// <summary>
  /// PEGI content descriptors as uint; 1U times 512 through 519, so the eight values run one apart
  /// from 512 to 519.
  /// </summary>
  public enum PegiContentCategories : uint
  {
    Violence = 1U * 512,
    Online = 1U * 513,
    BadLanguage = 1U * 514,
    Fear = 1U * 515,
    Sex = 1U * 516,
    Drugs = 1U * 517,
    Gambling = 1U * 518,
    Discrimination = 1U * 519,
  }
}
