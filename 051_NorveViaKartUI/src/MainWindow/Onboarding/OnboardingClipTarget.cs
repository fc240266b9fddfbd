/*
 * Lists the user-interface targets an onboarding clip can point at. None is value 0, so it is the
 * default and means no target.
 */
namespace NorveVia.Kart.UI.MainWindow.Onboarding
{
    public enum OnboardingClipTarget
    {
        None,

        StatusProtectionActive,
        StatusProtectionPaused,
        Settings,

        Scan,
        Statistic,
        Notice,
        Promo,
        Premium,
        Help,
        ProposalToStartTrial,
        TransitionToNotificationCenter
    }
}
