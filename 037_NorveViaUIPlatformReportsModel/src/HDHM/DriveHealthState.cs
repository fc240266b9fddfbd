/*
 * Drive health states by declaration order: Normal is 0, Warning 1 and Bad 2.
 */
namespace NorveVia.UI.Platform.Reports.Model.HDHM
{
  public enum DriveHealthState
  {
    Normal,
    Warning,
    Bad,
  }
}
