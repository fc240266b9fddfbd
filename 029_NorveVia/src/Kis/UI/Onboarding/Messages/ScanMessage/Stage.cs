/*
 * Task lifecycle stages, from Ready (zero, the default) through Running and Paused to Completed.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
  public enum Stage
  {
    Ready,
    Running,
    Paused,
    Completed
  }
}
