namespace NorveVia.Kis.UI.Licensing.Enums;

public enum DisplayedLicenseType
{
  Generic,
  TrialNonSubscription,
  Subscription,
  TrialSubscription,
  // The kinds DisplayedLicenseTypeConverter gives (their names make the status resource keys).
  StandAlone,
  StandAloneOptOut,
  OptOut,
  Regular
}
