/*
 * Outcome of a scan: no threats, threats disinfected, or threats detected.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
  public enum ScanResult
  {
    NoThreats,
    ThreatsDisinfected,
    ThreatsDetected,
  }
}
