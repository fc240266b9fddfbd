namespace NorveVia.Kis.UI.Licensing.Enums;

public enum DisplayedLicenseType
{
  Generic,
  TrialNonSubscription,
  Subscription,
  TrialSubscription
}
