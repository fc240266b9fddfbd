/*
 * Tones for a result view, from Neutral (zero) to Positive.
 */
namespace NorveVia.Kis.UI.PerformanceTools.View.Common
{
  public enum ResultType
  {
    Neutral,
    Info,
    Warning,
    Danger,
    Positive
  }
}
