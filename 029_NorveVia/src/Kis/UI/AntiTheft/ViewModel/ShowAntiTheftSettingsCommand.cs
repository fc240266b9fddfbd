/*
 * A command that navigates to the anti-theft settings. It is enabled only when four conditions all
 * hold: no promo mode for the anti-theft card, the feature available, the feature not blocked, and
 * a registered UCP connection. While active it listens to feature-state and connection-status
 * changes. It reacts only by raising CanExecuteChanged, which leaves bound controls to requery the
 * conditions. Execute does not recheck them.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.BL.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Ucp;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    public sealed class ShowAntiTheftSettingsCommand : BaseCommand, IActivationAware
    {
        private readonly IUcpConnectionStatusService _ucpConnectionStatusService;
        private readonly ViewNavigator _viewNavigator;
        private readonly IProductFeature _feature;

        public ShowAntiTheftSettingsCommand(
            FeaturePromoModeSelector promoModeSelector,
            IProductFeaturesProvider productFeaturesProvider,
            IUcpConnectionStatusService ucpConnectionStatusService,
            ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));

            _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector);
            _ucpConnectionStatusService = Guard.EnsureArgumentIsNotNull(ucpConnectionStatusService);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _feature = productFeaturesProvider.GetFeatureById(FeatureId.AntiTheft);
        }

        #region IActivationAware members

        /// <summary>
        /// Raises CanExecuteChanged right after subscribing, so bound controls pick up any state
        /// that changed while the command was inactive.
        /// </summary>
        public void Activate()
        {
            _feature.StateChanged += OnFeatureStateChanged;
            _ucpConnectionStatusService.ConnectionStatusChanged += OnConnectionStatusChanged;

            RaiseCanExecuteChanged();
        }

        public void Deactivate()
        {
            _feature.StateChanged -= OnFeatureStateChanged;
            _ucpConnectionStatusService.ConnectionStatusChanged -= OnConnectionStatusChanged;
        }

        #endregion

        #region BaseCommand overrides

        /// <summary>
        /// The promo mode has to be exactly None; any other mode disables the command even if the
        /// feature and connection are fine. Conditions are evaluated left to right and stop at the
        /// first false one.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return _promoModeSelector.GetFeaturePromoMode(FeatureId.AntiTheft, FeatureCardTileType.AntiTheft) == FeaturePromoMode.None
                && _feature.IsAvailable
                && !_feature.IsBlocked
                && _ucpConnectionStatusService.ConnectionStatus.IsRegistered();
        }

        /// <summary>
        /// Does not call CanExecute, so a direct invocation navigates whatever the current state.
        /// </summary>
        public override void Execute(object parameter)
        {
            _tracer.TraceInformation("Showing Anti-Theft settings.");
            _viewNavigator.ShowAntiTheftSettings();
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Only these two events and Activate trigger a requery; both handlers ignore their
        /// arguments and just signal the change.
        /// </summary>
        private void OnFeatureStateChanged(object sender, EventArgs args) => RaiseCanExecuteChanged();
        private void OnConnectionStatusChanged(object sender, DataEventArgs<UcpConnectionStatus> args) => RaiseCanExecuteChanged();

        #endregion

        #region Private data
        private readonly ComponentTracer _tracer = ComponentTracer.Get("AntiTheft");
        private readonly FeaturePromoModeSelector _promoModeSelector;
        #endregion
    }
}
