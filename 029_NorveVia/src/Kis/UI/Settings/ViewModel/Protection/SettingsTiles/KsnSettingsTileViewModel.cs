/*
 * Keeps a switch tile's on/off state and status text in step with the KSN state held by
 * _viewModel. Activate attaches one handler to the state and stat-data change events, asks the
 * view model to subscribe its own events, then refreshes every binding. Deactivate undoes both
 * subscriptions. The handler recomputes KsnStatus and re-raises IsOn and KsnStatus.
 */
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    public partial class KsnSettingsTileViewModel : SwitchSettingsTileViewModel, IActivationAware
    {
        /// <summary>
        /// Asks the agreements manager on every read, so the value is never cached.
        /// </summary>
        public bool IsGdprRegion
        {
            get => _agreementsManager.IsGdprRegion();
        }

        #region Overrides of SwitchSettingsTileViewModel

        /// <inheritdoc />
        protected override bool GetState()
            => _viewModel.KsnState == KsnState.Online;

        #endregion

        #region Implementation of IActivationAware

        /// <inheritdoc />
        public void Activate()
        {
            // The one generic handler serves both events, with T inferred from each event's
            // argument type.
            _viewModel.KsnStateChanged += OnKsnStateChanged;
            _viewModel.KsnStatDataChanged += OnKsnStateChanged;

            _viewModel.SubscribeKsnEvents();

            // While the tile was inactive no events were handled, so every binding is refreshed to
            // pick up changes made in the meantime.
            RaiseAllPropertiesChanged();
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            // Detaching both handlers stops an inactive tile from reacting. Removing a handler
            // that was never added does nothing.
            _viewModel.KsnStateChanged -= OnKsnStateChanged;
            _viewModel.KsnStatDataChanged -= OnKsnStateChanged;
            _viewModel.UnsubscribeKsnEvents();
        }
        #endregion

        /// <summary>
        /// Handles both KsnStateChanged and KsnStatDataChanged. Filtered HIPS requests take
        /// precedence: the tile shows RunningWithLimitation whatever KsnState is. Otherwise only
        /// Online counts as Running.
        /// </summary>
        private void OnKsnStateChanged<T>(object sender, DataEventArgs<T> e)
        {
            if (_viewModel.IsHipsRequestsFiltered)
            {
                KsnStatus = KsnSettingsTileStatus.RunningWithLimitation;
            }
            else
            {
                KsnStatus = _viewModel.KsnState == KsnState.Online 
                    ? KsnSettingsTileStatus.Running 
                    : KsnSettingsTileStatus.Stopped;
            }
            // IsOn is raised because GetState reads KsnState, which may have changed with this
            // event.
            RaisePropertyChanged(nameof(IsOn));
            RaisePropertyChanged(nameof(KsnStatus));
        }
    }
}
