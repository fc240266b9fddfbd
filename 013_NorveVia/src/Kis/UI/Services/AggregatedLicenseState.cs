/*
 * Combined license status. Actual is zero, so default(AggregatedLicenseState) is Actual.
 */
namespace NorveVia.Kis.UI.Services;

public enum AggregatedLicenseState
{
  Actual = 0,
  Invalid,
  Unknown,
  HasWarnings
}
