/*
 * Eighteen features a promo message can cover, with implicit values from 0 (CompromisedAccounts)
 * to 17 (PasswordSafetyStatus); inserting a member renumbers the ones after it.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.PromoMessage;

public enum FeatureType
{
    CompromisedAccounts,
    DoNotTrack,
    DuplicateAndLargeFilesCleanup,
    FileAntiVirus,
    GamingMode,
    SpeedUpComputer,
    SpywareProtection,
    Update,
    Vpn,
    WebAntiVirus,
    WebCamControl,
    WeakSettings,
    WindowsTroubleshooting,
    IdentityProtectionWallet,
    IdentityTheftCheck,
    RemoteAccessDetection,
    SmartHomeMonitor,
    PasswordSafetyStatus
}
