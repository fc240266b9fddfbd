using System.Collections.Generic;

// Moved unchanged out of draveza.ui.balloons.cs, whose BalloonsModule stays left out: the balloon view models and views use these types.
namespace NorveVia.Kis.UI.Balloons
{
    public enum NotificationType
    {
        
        ProtectionEnabled,
        
        ProductState,
        
        TaskState,
        
        TaskNotification,
        
        InProductMessaging,
        
        UnreadNews,
        
        SilentInstall,
        
        WifiProtection,
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    public enum BlockReason
    {
        
        KeyBlocked,
        
        LicenseRevoked,
        
        SubscriptionBlocked,
        
        SubscriptionRevoked,
        
        ToBeActivated
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    public interface INotificationsLocalization
    {
        
        /// <summary>
        /// Parameters and the subscription-term flag are optional; by default no parameters are
        /// passed and subscription terms are not used.
        /// </summary>
        string GetLocalizedString(string key, Dictionary<string, string> parameters = null, bool supportSubscriptionTerm = false);
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    /// <summary>
    /// Licence kinds for notification texts; this is a separate type from the LicenseType enum in
    /// the ProductStateBalloons namespace.
    /// </summary>
    public enum LicenseType
    {
        Common,
        
        Subscription
    }
    public enum SaasLicenseType
    {
        FreeTier,
        TrialPersonal,
        TrialFamily,
        CommercialPersonal,
        CommercialFamily,
        SubscriptionPersonal,
        SubscriptionFamily,
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon
{
    public enum DeviceTypeAndOs
    {
        Unknown,
        Mac,
        IPod,
        IPhone,
        IPad,
        Windows,
        Android, 
        Linux
    }
    /// <summary>
    /// Says which login details are known: neither, only the browser, only the device and operating
    /// system, or both.
    /// </summary>
    public enum BrinenoLoginInformationAvailability
    {
        None,
        BrowserOnly,
        DeviceTypeAndOsOnly,
        Both
    }
    public enum BrinenoLoginLocationType
    {
        City,
        Country,
        CityAndCountry,
        None
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.PatchManagement
{
    public enum UpdateResultType
    {
        AllSucceeded,
        AllFailed,
        SucceededAndFailed
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.ProductStateBalloons
{
    /// <summary>
    /// Licence kinds for product state balloons; this is a separate type from the LicenseType enum
    /// in the ViewModel namespace.
    /// </summary>
    public enum LicenseType
    {
        
        NormalLicense,       
        
        SubscriptionLicense,

        
        FreeLicense
    }
    /// <summary>
    /// Each reason for stale or corrupted bases has a variant for an expired licence, so the
    /// balloon can show a licence warning instead of an update action.
    /// </summary>
    public enum ProductStateUpdateBalloonType
    {
        
        SomeBasesNeedUpdate,
        
        SomeBasesNeedUpdateLicenseExpired,
        
        BasesOutOfDateCannotUpdate,
        
        BasesOutOfDateUpdateTurnedOff,
        
        BasesOutOfDateLicenseExpired,
        
        BasesNotActualCannotUpdate,
        
        BasesNotActualUpdateTurnedOff,
        
        BasesNotActualLicenseExpired,
        
        BasesCorrupted,
        
        BasesCorruptedLicenseExpired,            
            
        UpdateNeedReboot
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons
{
    public enum MailAvDetectGroup
    {
        
        Malware, 
        
        KsnDetect,
        
        DangerousContent,
        
        PasswordProtected, 

        Adware,
        Pornware,
        Riskware,
        UnknownSoftware
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskBalloons.ApplicationControl
{
    public enum HipsBalloonType
    {
        ApplicationStartDenied,
        ApplicationStartAllowed,
        ActionAllowed,
        ActionDenied,
        OpenVideoCameraAllowed,
        OpenVideoCameraDenied,
        VideoCameraBlocked,
        MicrophoneBlocked,
        OpenAudioDeviceAllowed,
        OpenAudioDeviceDenied
    }
    public enum NetworkActivityProcessedOnStartupBalloonMode
    {
        Blocked,
        Blocked_WithApplicationName,
        Allowed,
        Allowed_WithApplicationName
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons
{
    public enum TaskFailedErrorType
    {
        
        Updater,
        
        Hips,
        
        ParentalControl,
        
        Backup,
        
        System,
        
        Unknown
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.TaskStateBalloons.OdsTaskCompleted
{
    public enum CustomScanType
    {
        None,
        
        SingleObjectScan,
        
        ManyObjectsScan,
        
        RemovableDriveScan,
    }
    /// <summary>
    /// Values 0 to 2 run in order, then the numbering skips 3: VulnerabilityScan is fixed at 4 and
    /// each later member counts on from it (5, 6, 7, 8). Inserting or reordering members shifts
    /// every value after the insertion point.
    /// </summary>
    public enum OdsTaskScanType : uint
    {
        
        FullScan,
        
        QuickScan,
        
        CriticalAreaScan,
        
        VulnerabilityScan = 4,
        
        SingleObjectCustomScan,
        
        ManyObjectsCustomScan,
        
        RemovableDriveCustomScan,
        
        Other
    }
}
namespace NorveVia.Kis.UI.Balloons.ViewModel.WeakSettings
{
    /// <summary>
    /// Result categories after an attempt to fix weak settings. "AllSucceededButMoreWsExist" means
    /// everything attempted succeeded but further weak settings remain.
    /// </summary>
    public enum WeakSettingsFixResultType
    {
        AllSucceeded,
        AllSucceededButMoreWsExist,
        AllFailed,
        SucceededAndFailed
    }
}
