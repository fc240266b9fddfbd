/*
 * Opens the license notification windows, each one as a pairing of a view type with its view model
 * type, through a window launcher that is resolved from the container. The launcher is fetched
 * lazily on the first Show call and then reused for later calls. Only the parameters-changed
 * notification passes its own view-model factory, so that the event type it receives can reach the
 * view model's constructor.
 */
using NorveVia.Kis.UI.Licensing.View;
using NorveVia.Kis.UI.Licensing.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using System;
using NorveVia.Kis.UI.Licensing.Services;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public sealed class LicenseNotificationsViewLauncher : ILicenseNotificationsViewLauncher
    {
        private readonly Lazy<NorveVia.UI.Platform.Services.ViewNavigation.WindowLauncher> _windowLauncher;
        private readonly IUnityContainer _container;

        public LicenseNotificationsViewLauncher(IUnityContainer container)
        {
            // The container is kept because the parameters-changed view model is resolved from it
            // each time that window is shown.
            _container = container.EnsureArgumentIsNotNull();

            // The method group defers Resolve until Value is first read. After that, Lazy caches
            // the instance, and its default mode lets only one thread run the resolve.
            _windowLauncher = new Lazy<NorveVia.UI.Platform.Services.ViewNavigation.WindowLauncher>(container.Resolve<NorveVia.UI.Platform.Services.ViewNavigation.WindowLauncher>);
        }

        public void ShowLicenseParametersChangedNotification(LicenseParametersChangedEvent eventType)
        {
            // The factory resolves a new view model for each call. DependencyOverride places
            // eventType into the constructor parameter of type LicenseParametersChangedEvent, so
            // each window shows the event it was opened for.
            _windowLauncher.Value
                .ShowWindow<LicenseParametersChangedNotificationView, LicenseParametersChangedViewModel>(
                    () => _container.Resolve<LicenseParametersChangedViewModel>(
                        new DependencyOverride<LicenseParametersChangedEvent>(eventType)));
        }

        public void ShowLicenseActivatedFromInfraNotification()
        {
            // No factory is given here, so the launcher's overload that takes only the two types
            // chooses how the view model is made.
            _windowLauncher.Value
                .ShowWindow<LicenseActivatedFromInfraNotificationView, LicenseActivatedFromInfraNotificationViewModel>();
        }

        public void ShowReservedLicenseActivationSuccessNotification()
        {
            _windowLauncher.Value
                .ShowWindow<ReservedLicenseActivationSuccessNotificationView, ReservedLicenseActivationSuccessNotificationViewModel>();
        }

        public void ShowReservedLicenseNotActivatedNotification()
        {
            _windowLauncher.Value
                .ShowWindow<ReservedLicenseNotActivatedNotificationView, ReservedLicenseNotActivatedNotificationViewModel>();
        }

        public void ShowReservedLicenseActivationFailureNotification()
        {
            _windowLauncher.Value
                .ShowWindow<ReservedLicenseActivationFailureNotificationView, ReservedLicenseActivationFailureNotificationViewModel>();
        }

        public void ShowReservedLicenseCannotBeAutoActivatedNotification()
        {
            _windowLauncher.Value
                .ShowWindow<ReservedLicenseCannotBeAutoActivatedNotificationView, ReservedLicenseCannotBeAutoActivatedNotificationViewModel>();
        }
    }
}
