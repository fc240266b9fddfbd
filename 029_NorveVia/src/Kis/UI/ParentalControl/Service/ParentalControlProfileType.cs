/*
 * Parental control profile presets; Default is zero, and Custom comes last.
 */
namespace NorveVia.Kis.UI.ParentalControl.Service
{
  public enum ParentalControlProfileType
  {
    Default,
    OnlyStatistics,
    Child,
    Teenager,
    Custom
  }
}
