/*
 * Detection sources are 1, 2 and 4, one bit each, and no member is 0.
 */
namespace NorveVia.UI.Platform.Reports.Model.WebControl
{
  public enum WebControlDetectSource
  {
    Database = 1,
    Heuristic = 2,
    Cloud = 4,
  }
}
