/*
 * Holds an editable copy of one adaptive action: the action kind, the notification flag and a
 * nested region selection, all seeded from an AdaptiveAction. Each setter raises SettingsChanged,
 * and so does the region selection through the callback handed to its factory. A listener then
 * turns the current state back into a fresh AdaptiveAction with ToAdaptiveAction.
 */
using System;

using NorveVia.Kis.UI.Vpn.AdvancedSettings.Enum;
using NorveVia.Kis.UI.Vpn.Factory;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class AdaptiveActionViewModel : BaseViewModel
    {
        private AdaptiveActionType _action;
        private bool _isNotificationEnabled;

        /// <summary>
        /// Initialised from EmptyDelegate.For rather than left null, because RaiseSettingsChanged
        /// invokes it with no null check.
        /// </summary>
        public event EventHandler SettingsChanged = EmptyDelegate.For<EventHandler>();

        public AdaptiveActionViewModel(AdaptiveAction adaptiveAction,
                                       AdaptiveActionTarget adaptiveActionTarget,
                                       RegionsCollection regionsCollection,
                                       RegionSelectionViewModelFactory regionSelectionViewModelFactory)
        {
            Guard.ArgumentIsNotNull(adaptiveAction, nameof(adaptiveAction));
            Guard.ArgumentIsNotNull(regionsCollection, nameof(regionsCollection));
            Guard.ArgumentIsNotNull(regionSelectionViewModelFactory, nameof(regionSelectionViewModelFactory));

            _action = adaptiveAction.Action.GetAdaptiveSettingsAction();
            _isNotificationEnabled = adaptiveAction.PerformNotification;
            AdaptiveActionTarget = adaptiveActionTarget;

            // RaiseSettingsChanged is passed in as the region selection's change callback, so a
            // region pick reaches listeners through the same SettingsChanged event as the two
            // properties.
            RegionSelection = regionSelectionViewModelFactory.CreateRegionSelectionViewModel(adaptiveAction, regionsCollection, RaiseSettingsChanged);
        }

        public AdaptiveActionType Action
        {
            get
            {
                return _action;
            }
            set
            {
                // The setter raises both events even when the value is unchanged, so every
                // assignment makes a listener rebuild the action.
                _action = value;
                RaisePropertyChanged(nameof(Action));
                RaiseSettingsChanged();
            }
        }

        public RegionSelectionViewModel RegionSelection { get; private set; }

        public bool IsNotificationEnabled
        {
            get
            {
                return _isNotificationEnabled;
            }
            set
            {
                _isNotificationEnabled = value;
                RaisePropertyChanged(nameof(IsNotificationEnabled));
                RaiseSettingsChanged();
            }
        }

        public AdaptiveActionTarget AdaptiveActionTarget { get; private set; }

        /// <summary>
        /// Builds a new AdaptiveAction on each call; when no region is selected, RegionId becomes
        /// an empty string rather than null.
        /// </summary>
        public AdaptiveAction ToAdaptiveAction() =>
            new AdaptiveAction
            {
                Action = Action.GetAdaptiveActionType(),
                RegionId = RegionSelection.SelectedRegion?.Region ?? string.Empty,
                PerformNotification = IsNotificationEnabled
            };

        private void RaiseSettingsChanged()
        {
            SettingsChanged(this, EventArgs.Empty);
        }
    }
}
