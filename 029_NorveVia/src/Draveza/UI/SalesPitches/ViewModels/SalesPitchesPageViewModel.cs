/*
 * Drives the sales pitch page. At construction it keeps only the technologies that report
 * themselves available, and it clears the stored flag that highlights the page's button. While the
 * page is active, it follows license state changes and shows the expiry panel only when the
 * license has expired. Activate and Deactivate must be paired: Activate subscribes to the
 * provider's event and forwards activation to each technology implementing IActivationAware, and
 * Deactivate undoes both.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.SalesPitches.Services.Interfaces;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels
{
    public sealed class SalesPitchesPageViewModel : BaseViewModel, IActivationAware, IMainWindowVisualStateAware
    {
        public SalesPitchesPageViewModel(IActiveLicenseStateProvider activeLicenseStateProvider,
                                         ITechnologiesFactory technologiesFactory,
                                         Func<LicenseExpireNotificationPanelViewModel> licenseExpireNotificationFactory,
                                         IUserPersistenceStorage userPersistenceStorage)
        {
            Guard.ArgumentIsNotNull(technologiesFactory);
            Guard.ArgumentIsNotNull(userPersistenceStorage);

            _activeLicenseStateProvider        = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
            _licenseExpireNotificationFactory = Guard.EnsureArgumentIsNotNull(licenseExpireNotificationFactory);

            // Availability is checked only here and the result is kept as an array, so a
            // technology that becomes available later is not added while this instance lives.
            AvailableTechnologies = technologiesFactory.CreateTechnologies().Where(technology => technology.IsAvailable).ToArray();

            userPersistenceStorage.NeedToHighlightSalesPitches = false;   // сбрасываем подсветку кнопки при открытии странички продажников 
        }

        public BaseAiTechnologyViewModel[] AvailableTechnologies
        {
            get;
            init;
        }

        public LicenseExpireNotificationPanelViewModel LicenseExpireNotificationViewModel
        {
            get => _licenseExpireNotificationPanelViewModel;
            private set => SetProperty(ref _licenseExpireNotificationPanelViewModel, value);
        }

        public void Activate()
        {
            // The handler runs once before subscribing, so the panel matches the current license
            // state even if no change event fires while the page is active.
            OnLicenseStateChanged();
            // Deactivate removes this subscription. Without that, the provider's event would keep
            // a reference to this view model and keep updating its panel.
            _activeLicenseStateProvider.LicenseStateChanged += OnLicenseStateChanged;

            ActivateTechnologies();
        }

        public void Deactivate()
        {
            _activeLicenseStateProvider.LicenseStateChanged -= OnLicenseStateChanged;

            DeactivateTechnologies();
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            // While this page is shown, the main window is asked to be maximized and marked with
            // the sales pitch visual type.
            return new(MainWindowVisualState.Maximized, this, MainWindowVisualType.SalesPitches);
        }

        private void OnLicenseStateChanged(object? sender, EventArgs e)
        {
            OnLicenseStateChanged();
        }

        private void OnLicenseStateChanged()
        {
            var isLicenseExpired = _activeLicenseStateProvider.IsLicenseExpired;

            _tracer.TraceInformation($"Active license state changed. License is expired = {isLicenseExpired}");

            UpdateLicenseExpireNotification(isLicenseExpired);
        }

        private void UpdateLicenseExpireNotification(bool isLicenseExpired)
            => LicenseExpireNotificationViewModel = isLicenseExpired ? _licenseExpireNotificationFactory() : null;

        private void ActivateTechnologies()
        {
            // The cast turns technologies that do not implement IActivationAware into null, and
            // the null-conditional call then skips them.
            foreach (var technology in AvailableTechnologies)
            {
                (technology as IActivationAware)?.Activate();
            }
        }

        private void DeactivateTechnologies()
        {
            // Goes over the same array and uses the same cast as activation, so exactly the
            // technologies that were activated get deactivated.
            foreach (var technology in AvailableTechnologies)
            {
                (technology as IActivationAware)?.Deactivate();
            }
        }

        private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
        private readonly Func<LicenseExpireNotificationPanelViewModel> _licenseExpireNotificationFactory;

        private LicenseExpireNotificationPanelViewModel _licenseExpireNotificationPanelViewModel;

        private static readonly ComponentTracer _tracer = ComponentTracer.Get("SalesPitches");
    }
}
