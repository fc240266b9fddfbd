/*
 * Keeps a bindable list of license properties, the delete-button flag and the aggregated license
 * state in step with the primary license while the view is active. Activate subscribes to license
 * and property changes and refreshes at once, and Deactivate unsubscribes. Both event handlers
 * post RefreshState to the UI thread. RefreshState reloads the list and raises change
 * notifications for the computed properties.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.License;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties.Core;
using NorveVia.Kis.UI.Localization.Extensions;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Settings.Entities;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    public abstract class BaseLicenseInfoViewModel : BaseViewModel, IActivationAware
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");

        /// <summary>
        /// Read once from the rebranding parameters at construction. ShouldShowDeleteLicenseButton
        /// combines it with the license's own permission.
        /// </summary>
        private readonly bool _shouldHideDeleteLicenseButtonByRebranding;

        protected readonly LicensingFacade LicensingFacade;

        private readonly ILicensePropertiesProvider _propertiesProvider;

        protected BaseLicenseInfoViewModel(
            IRebrandingParameters rebrandingParameters,
            LicensingFacade licensingFacade,
            LicenseCommands licenseCommands,
            ILicensePropertiesProvider[] propertiesProviders)
        {
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
            Guard.ArgumentIsNotNull(licensingFacade, nameof(licensingFacade));
            Guard.ArgumentIsNotNull(licenseCommands, nameof(licenseCommands));
            Guard.ArgumentIsNotNull(propertiesProviders, nameof(propertiesProviders));

            LicensingFacade = licensingFacade;
            _shouldHideDeleteLicenseButtonByRebranding = rebrandingParameters.ShouldHideDeleteLicenseButton;
            Trace.TraceInformation($"Should hide DeleteLicenseButton by rebranding: {_shouldHideDeleteLicenseButtonByRebranding}");

            IsLicenseStatusVisible = !rebrandingParameters.ShouldHideLicenseStatus;
            Trace.TraceInformation($"License status is visible: {IsLicenseStatusVisible}");

            // The providers are first merged into one source and then wrapped in a filter built
            // from the same rebranding parameters, so every read and every Changed event goes
            // through that filter.
            _propertiesProvider = new RebrandingLicensePropertiesFilter(rebrandingParameters,
                new AggregatedLicensePropertiesProvider(propertiesProviders));

            DeletePrimaryLicenseCommand = licenseCommands.DeletePrimaryLicenseAsync;
        }


        public ICommand DeletePrimaryLicenseCommand { get; private set; }

        /// <summary>
        /// Computed on each read. The button shows only if rebranding does not hide it and the
        /// current primary license allows deletion. RefreshState raises its change notification so
        /// bindings read it again.
        /// </summary>
        public bool ShouldShowDeleteLicenseButton => 
            !_shouldHideDeleteLicenseButtonByRebranding
            && LicensingFacade.PrimaryLicense.IsDeleteAllowed;

        public AggregatedLicenseState AggregatedLicenseStateWithoutIpmOverride => LicensingFacade.PrimaryLicense.AggregatedStateWithoutIpmOverride;

        public BulkObservableCollection<BaseLicensePropertyInfo> LicenseProperties { get; } = new BulkObservableCollection<BaseLicensePropertyInfo>();

        public bool IsLicenseStatusVisible { get; }


        /// <summary>
        /// Handlers are attached before the first refresh, so a change that arrives just after the
        /// refresh is not missed. Each call adds another handler, so every Activate needs exactly
        /// one matching Deactivate.
        /// </summary>
        public void Activate()
        {
            LicensingFacade.PrimaryLicenseChanged += OnPrimaryLicenseChanged;
            _propertiesProvider.Changed += OnLicensePropertiesChanged;

            RefreshState();
        }

        public void Deactivate()
        {
            LicensingFacade.PrimaryLicenseChanged -= OnPrimaryLicenseChanged;
            _propertiesProvider.Changed -= OnLicensePropertiesChanged;
        }

        /// <summary>
        /// Reset replaces the whole content of the collection in one step with the provider's
        /// current properties. An override should call this base version to keep the list and both
        /// notifications current.
        /// </summary>
        protected virtual void RefreshState()
        {
            LicenseProperties.Reset(_propertiesProvider.GetLicenseProperties());

            RaisePropertyChanged(nameof(AggregatedLicenseStateWithoutIpmOverride));
            RaisePropertyChanged(nameof(ShouldShowDeleteLicenseButton));

            LicensingTracer.TraceLicenseProperties(
                $"{GetType().Name}: showing {LicenseProperties.Count} license properties:",
                LicenseProperties);
        }

        /// <summary>
        /// The refresh is posted to the UI thread because it changes a collection bound to the view
        /// and raises property-change notifications.
        /// </summary>
        private void OnLicensePropertiesChanged(object sender, EventArgs eventArgs)
        {
            InUiAsync(RefreshState);
        }

        private void OnPrimaryLicenseChanged(object sender, EventArgs eventArgs)
        {
            InUiAsync(RefreshState);
        }
    }
}
