/*
 * Commands a user can give during onboarding: cancel or skip it, start or skip the quick and total
 * scans, continue, finish, or go through the feature introduction.
 */
namespace NorveVia.Kis.UI.Onboarding.Services
{
  public enum OnboardingCommands
  {
    CancelOnboarding,
    SkipOnboarding,
    StartQuickScan,
    SkipQuickScan,
    StartTotalScan,
    SkipTotalScan,
    Continue,
    FinishOnboarding,
    SkipFeatureIntroduction,
    ShowFeatures,
  }
}
