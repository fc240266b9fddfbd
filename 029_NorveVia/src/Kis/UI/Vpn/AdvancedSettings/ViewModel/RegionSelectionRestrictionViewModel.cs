/*
 * Tracks whether the chosen region id is missing from the available regions, and offers a command
 * that raises a restriction notification. IsInEffect is recomputed whenever SelectedRegion is set,
 * and once through InUiAsync after the region collection loads; before loading it stays false. The
 * injected factory creates a new notification payload for each request.
 */
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Linq;
using NorveVia.UI.Core.Visuals.Ksde;
using NorveVia.UI.Core.Visuals.Ksde.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class RegionSelectionRestrictionViewModel : BaseViewModel
    {
        private readonly RegionsCollection _regionsCollection;
        private readonly Func<RegionRestrictionNotificationViewModel> _regionRestrictionNotificationViewModelFactory;

        private string _selectedRegion;
        private bool _isInEffect;

        public RegionSelectionRestrictionViewModel(RegionsCollection regionsCollection,
                                                   Func<RegionRestrictionNotificationViewModel> regionRestrictionNotificationViewModelFactory)
        {
            Guard.ArgumentIsNotNull(regionsCollection, nameof(regionsCollection));
            Guard.ArgumentIsNotNull(regionRestrictionNotificationViewModelFactory, nameof(regionRestrictionNotificationViewModelFactory));

            _regionsCollection = regionsCollection;
            // Update is queued through InUiAsync once the collection reports it has loaded, so
            // IsInEffect is computed against the loaded list.
            _regionsCollection.WhenLoaded(() => InUiAsync(Update));

            _regionRestrictionNotificationViewModelFactory = regionRestrictionNotificationViewModelFactory;

            RemoveRestrictionNotificationRequest = new InteractionRequest<RegionRestrictionNotificationViewModel>();

            InitializeCommands();
        }

        public string SelectedRegion
        {
            get
            {
                return _selectedRegion;
            }
            set
            {
                // The setter raises no PropertyChanged for SelectedRegion itself; only IsInEffect
                // may change.
                _selectedRegion = value;
                Update();
            }
        }

        public bool IsInEffect
        {
            get
            {
                return _isInEffect;
            }
            private set
            {
                // Skipping equal values keeps repeated Update calls from raising PropertyChanged
                // again.
                if (_isInEffect == value)
                    return;

                _isInEffect = value;
                RaisePropertyChanged(nameof(IsInEffect));
            }
        }

        public InteractionRequest<RegionRestrictionNotificationViewModel> RemoveRestrictionNotificationRequest { get; private set; }

        public ICommand ShowRestrictionNotificationCommand { get; private set; }

        private void InitializeCommands()
        {
            ShowRestrictionNotificationCommand = new DelegateCommand(ShowRestrictionNotification);
        }

        private void ShowRestrictionNotification()
        {
            RemoveRestrictionNotificationRequest.Raise(_regionRestrictionNotificationViewModelFactory());
        }

        private void Update()
        {
            // True only when the collection is loaded and no available region has exactly this id,
            // a case-sensitive match unlike the lookup in RegionSelectionViewModel. For example,
            // with A available and B unavailable, selecting A gives false, while B or null gives
            // true.
            IsInEffect = _regionsCollection.IsLoaded && !_regionsCollection.Where(r => r.IsAvailable).Select(r => r.Region).Contains(SelectedRegion);
        }


    }
}
