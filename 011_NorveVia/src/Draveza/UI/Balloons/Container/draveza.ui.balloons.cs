/*
 * Fills the given IUnityContainer with the services behind product balloons and Windows toast
 * notifications when RegisterTypes runs. Most entries map an interface to an implementation, some
 * as singletons; a few are built by factories or by explicit constructor injection. A named
 * TaskSchedule read from the updater settings feeds both the update toast builder and the update
 * balloon view model. NotificationControllerSelector is one singleton that also serves the balloon
 * events and history interfaces, and the filtering window controller wraps it as
 * INotificationWindowController.
 */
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
        public class BalloonsModule : BaseModule
    {
        private readonly IUnityContainer _container;
        private readonly ProductType _productType;


        /// <summary>
        /// The container is checked with Guard before it is stored, since every registration in
        /// RegisterTypes goes through it.
        /// </summary>
        public BalloonsModule(IUnityContainer container, ProductType productType)
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            _container = container;
            _productType = productType;
        }
        
        
        protected override void RegisterTypes()
        {
            // Singletons, so the app user model id provider and the dispatcher are each shared by
            // every component that resolves them.
            _container.RegisterType<IAppUserModelIdProvider, AppUserModelIdProvider>(LifetimeType.Singleton);
            _container.RegisterType<INotificationDispatcher, NotificationDispatcher>(LifetimeType.Singleton);
            _container.RegisterType<INotificationStatisticsService, NotificationStatisticsService>();
            _container.RegisterType<IBalloonViewLauncher, BalloonViewLauncher>();
            
            // Transient, so the schedule is read again from ISettingsManager on each resolve and
            // reflects the updater settings at that moment. The name "UpdaterTaskSchedule" must
            // match the ResolvedParameter names used for the builder and the view model below.
            _container.RegisterType(typeof(TaskSchedule), typeof(TaskSchedule), LifetimeType.Transient, "UpdaterTaskSchedule", new InjectionFactory(c => c.Resolve<ISettingsManager>().UpdaterSettings.GetSchedule()));
            
            _container.RegisterType<WinAppNotificationToastController>(LifetimeType.Singleton);
            _container.RegisterType<IWinToastDataBuilder, WinToastDataBuilder>();
            _container.RegisterType<IWinToastDispatcher, WinToastDispatcher>();

            // The queue wrapper is built once by ToastFactoryCreator, using this module's
            // container rather than the one passed to the factory.
            _container.RegisterType<IWinToastQueueWrapper>(LifetimeType.Singleton, () => ToastFactoryCreator.CreateWinToastFactory<WinToastQueueWrapper>(_container));

            // Explicit constructor injection selects the named updater schedule. The parameters
            // must appear in the same order and types as a constructor of the builder.
            _container.RegisterType<ProductStateUpdateToastBuilder>(
                new InjectionConstructor(
                    new ResolvedParameter<IActiveLicenseStateProvider>(),
                    new ResolvedParameter<TaskSchedule>("UpdaterTaskSchedule")
                ));
            _container.RegisterType<ToastEvents>(LifetimeType.Singleton);
            _container.RegisterType<NotificationWindowController>(LifetimeType.Singleton);

            // Seven resolved parameters, in constructor order; TaskSchedule comes from the named
            // registration above, not from a default one.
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
            // Asks for both the concrete EkaActiveLicenseStateProvider and
            // ActiveLicenseStateProvider types instead of the IActiveLicenseStateProvider
            // interface.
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

            // Built by a factory because SoundPlayer needs the product root path from
            // ProductEnvironment along with the optional disinfection watcher.
            _container.RegisterType<SoundPlayer>(new InjectionFactory(c => new SoundPlayer(c.Resolve<OptionalService<IAdvancedDisinfectionWatcher>>(), c.Resolve<ProductEnvironment>().ProductRoot)));

            _container.RegisterType<IBalloonsModeProvider, BalloonsModeProvider>(LifetimeType.Singleton);
            _container.RegisterType<NotificationControllerSelector>(LifetimeType.Singleton);
            // Points the events and history interfaces at NotificationControllerSelector, which is
            // registered as a singleton just above.
            _container.MapInterface<IBalloonNotificationEvents, NotificationControllerSelector>();
            _container.MapInterface<IBalloonHistory, NotificationControllerSelector>();

            _container.RegisterType<FilteringNotificationWindowController>(LifetimeType.Singleton);
            // Resolving INotificationWindowController returns the filtering controller, with its
            // own INotificationWindowController dependency overridden by the selector. Without the
            // override, that dependency would resolve back through this same registration. Because
            // the filtering controller is a singleton, the instance built on the first resolve is
            // the one reused.
            _container.RegisterType<INotificationWindowController>(new InjectionFactory(c => c.Resolve<FilteringNotificationWindowController>(new DependencyOverride<INotificationWindowController>(_container.Resolve<NotificationControllerSelector>()))));

            _container.RegisterType<IGenericBalloonNotificationViewModel, GenericBalloonNotificationViewModel>();
        }
    }
}
