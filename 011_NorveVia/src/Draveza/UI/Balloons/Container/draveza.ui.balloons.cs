using System.Collections.Generic;
using NorveVia.Kis.UI.Balloons.Services;
using NorveVia.Kis.UI.Balloons.Toasts;
using NorveVia.Kis.UI.Balloons.Toasts.Builders;
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.Kis.UI.Balloons.ViewModel.ProductStateBalloons;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Toasts;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Balloons;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.AutoTests;
using NorveVia.UI.Platform.Balloons.Container;
using NorveVia.UI.Platform.Balloons.Toasts;
using NorveVia.UI.Platform.Balloons.Toasts.Autotests;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Tasks.Updater;
using NorveVia.UI.Platform.Toasts;

#pragma warning disable


namespace NorveVia.Kis.UI.Balloons.Container
{
        /// <summary>
        /// Registers the notification, balloon and toast services in the given container. The
        /// product type is stored for later use.
        /// </summary>
        public class BalloonsModule : BaseModule
    {
        private readonly IUnityContainer _container;
        private readonly ProductType _productType;


        public BalloonsModule(IUnityContainer container, ProductType productType)
        {
            // The container must not be null; every registration goes through it.
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            _container = container;
            _productType = productType;
        }
        
        
        /// <summary>
        /// Registrations that resolve other types need those types to be registered too, either
        /// here or elsewhere, before they are resolved.
        /// </summary>
        protected override void RegisterTypes()
        {
            _container.RegisterType<IAppUserModelIdProvider, AppUserModelIdProvider>(LifetimeType.Singleton);
            // The dispatcher is a singleton so that all notifications pass through one instance.
            _container.RegisterType<INotificationDispatcher, NotificationDispatcher>(LifetimeType.Singleton);
            _container.RegisterType<INotificationStatisticsService, NotificationStatisticsService>();
            _container.RegisterType<IBalloonViewLauncher, BalloonViewLauncher>();
            
            // The updater schedule is registered under the name "UpdaterTaskSchedule" and is
            // transient, so each resolve reads the current schedule from the updater settings
            // rather than a copy held in the container. Consumers must ask for it by this name.
            _container.RegisterType(typeof(TaskSchedule), typeof(TaskSchedule), LifetimeType.Transient, "UpdaterTaskSchedule", new InjectionFactory(c => c.Resolve<ISettingsManager>().UpdaterSettings.GetSchedule()));
            
            _container.RegisterType<WinAppNotificationToastController>(LifetimeType.Singleton);
            _container.RegisterType<IWinToastDataBuilder, WinToastDataBuilder>();
            _container.RegisterType<IWinToastDispatcher, WinToastDispatcher>();

            // The queue wrapper is built by a factory on first resolve and then kept as a
            // singleton, so all toasts share one queue.
            _container.RegisterType<IWinToastQueueWrapper>(LifetimeType.Singleton, () => ToastFactoryCreator.CreateWinToastFactory<WinToastQueueWrapper>(_container));

            // The toast builder is given the named updater schedule explicitly; an unnamed
            // TaskSchedule parameter would not match the named registration.
            _container.RegisterType<ProductStateUpdateToastBuilder>(
                new InjectionConstructor(
                    new ResolvedParameter<IActiveLicenseStateProvider>(),
                    new ResolvedParameter<TaskSchedule>("UpdaterTaskSchedule")
                ));
            _container.RegisterType<ToastEvents>(LifetimeType.Singleton);
            _container.RegisterType<NotificationWindowController>(LifetimeType.Singleton);

            // Constructor arguments are listed in the order the view model's constructor expects;
            // the schedule again uses the "UpdaterTaskSchedule" name.
            _container.RegisterType<ProductStateUpdateBalloonViewModel>(
                new InjectionConstructor(
                    new ResolvedParameter<BalloonNotification>(),
                    new ResolvedParameter<ProductType>(),
                    new ResolvedParameter<TaskSchedule>("UpdaterTaskSchedule"),
                    new ResolvedParameter<IActiveLicenseStateProvider>(),
                    new ResolvedParameter<UpdaterTask>(),
                    new ResolvedParameter<ViewNavigator>(),
                    new ResolvedParameter<SystemLifecycleOperations>()
                ));
            // Both the Eka-based and the plain licence state providers are resolved as concrete
            // types, so this view model receives two separate licence sources.
            _container.RegisterType<ProductStateLicensingBalloonViewModel>(
                new InjectionConstructor(
                    new ResolvedParameter<BalloonNotification>(),
                    new ResolvedParameter<ProductType>(),
                    new ResolvedParameter<EkaActiveLicenseStateProvider>(),
                    new ResolvedParameter<ActiveLicenseStateProvider>(),
                    new ResolvedParameter<UpdaterTask>(),
                    new ResolvedParameter<ViewNavigator>(),
                    new ResolvedParameter<ProductEnvironment>(),
                    new ResolvedParameter<ValidatorsFactory>()
                ));

            _container.RegisterType<IBalloonViewMapping, BalloonViewMapping>();
            _container.RegisterType<IBalloonTypeSelector, BalloonTypeSelector>();
            _container.RegisterType<IBalloonWindowProvider, BalloonWindowProvider>();

            // A new SoundPlayer is created on every resolve, using the optional disinfection
            // watcher and the product root folder from the environment.
            _container.RegisterType<SoundPlayer>(new InjectionFactory(c => new SoundPlayer(c.Resolve<OptionalService<IAdvancedDisinfectionWatcher>>(), c.Resolve<ProductEnvironment>().ProductRoot)));

            _container.RegisterType<IBalloonsModeProvider, BalloonsModeProvider>(LifetimeType.Singleton);
            _container.RegisterType<NotificationControllerSelector>(LifetimeType.Singleton);
            // The event and history interfaces map onto the NotificationControllerSelector
            // singleton, so subscribers and history readers share the one selector instance.
            _container.MapInterface<IBalloonNotificationEvents, NotificationControllerSelector>();
            _container.MapInterface<IBalloonHistory, NotificationControllerSelector>();

            _container.RegisterType<FilteringNotificationWindowController>(LifetimeType.Singleton);
            // INotificationWindowController resolves to the singleton
            // FilteringNotificationWindowController, with its own INotificationWindowController
            // dependency overridden by the NotificationControllerSelector. Without the override,
            // the filter's inner controller would resolve to this same registration and recurse.
            _container.RegisterType<INotificationWindowController>(new InjectionFactory(c => c.Resolve<FilteringNotificationWindowController>(new DependencyOverride<INotificationWindowController>(_container.Resolve<NotificationControllerSelector>()))));

            _container.RegisterType<IGenericBalloonNotificationViewModel, GenericBalloonNotificationViewModel>();
        }
    }
}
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
