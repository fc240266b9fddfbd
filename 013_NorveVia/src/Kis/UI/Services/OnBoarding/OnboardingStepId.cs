/*
 * Identifies onboarding steps: six fixed intro steps, a run of feature promotion steps, then
 * closing steps.
 */
namespace NorveVia.Kis.UI.Services.OnBoarding;

public enum OnboardingStepId
{
    HelloMessage = 0,
    QuickScan = 1,
    TotalScan = 2,
    WaitForAccount = 3,
    HiddenFeatureIntroduction = 4,
    HiddenFeatureIntroductionSwappedButtons = 5,

    /// <summary>
    /// This member implicitly takes 6, following HiddenFeatureIntroductionSwappedButtons = 5. The
    /// Promote members then run from 7 to 24, and QrCode is 25, so inserting a member anywhere
    /// shifts every later value.
    /// </summary>
    PromoStart,
    PromoteCompromisedAccounts,
    PromoteDoNotTrack,
    PromoteDuplicateAndLargeFilesCleanup,
    PromoteFileAntiVirus,
    PromoteGamingMode,
    PromoteSpeedUpComputer,
    PromoteSpywareProtection,
    PromoteUpdate,
    PromoteVpn,
    PromoteWebAntiVirus,
    PromoteWebCamControl,
    PromoteWeakSettings,
    PromoteWindowsTroubleshooting,
    PromoteIdentityProtectionWallet,
    PromoteIdentityTheftCheck,
    PromoteRemoteAccessDetection,
    PromoteSmartHomeMonitor,
    PromotePasswordSafetyStatus,

    QrCode,
    AllSetUp,
    Finish,
    ShowMainWindow
}
