/*
 * Backs a chat message in which the user picks a registration region from a searchable list. The
 * constructor reads the region that the selector service picked automatically and uses it as the
 * starting selection. It then builds the visible list, which `SearchText` filters and rebuilds on
 * each change. Rebuilding the list clears a selection that drops out of it, and the
 * `SelectedRegion` setter keeps `State` and the submit command's availability in step. Submitting
 * records a statistics event, sends the chosen country code and locale to the selector service and
 * hands the region to the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Regions;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics]
    public sealed class SelectRegionMessageItem : MessageItem
    {
        public SelectRegionMessageItem(
            Action<UcpRegionViewModel> onRegionSubmitted,
            RegionSelectorService regionSelectorService,
            IUcpCommandController commandController,
            UcpStatisticsSink statistics)
        {
            Guard.ArgumentIsNotNull(onRegionSubmitted, nameof(onRegionSubmitted));
            Guard.ArgumentIsNotNull(regionSelectorService, nameof(regionSelectorService));
            Guard.ArgumentIsNotNull(commandController, nameof(commandController));
            Guard.ArgumentIsNotNull(statistics, nameof(statistics));

            _onRegionSubmitted = onRegionSubmitted;
            _regionSelectorService = regionSelectorService;

            // The statistics branch depends on `State`: once any manual selection moves it to
            // Selected, it never returns to SelectedAutomatically. For example, with A
            // auto-selected, choosing B and then A again reports RegionChangedManually(A, A).
            _submitCommand = new DelegateCommand(() =>
            {

                if (State == ChooseRegionMessageState.SelectedAutomatically)
                {
                    statistics.RegionAutoSelected(SelectedRegion);
                }
                else
                {
                    statistics.RegionChangedManually(_previousSelectedRegion, SelectedRegion);
                }

                var regionChoice = new RegionChoiceData
                {
                    CountryCode = SelectedRegion.Region.CountryCode,
                    Locale = SelectedRegion.LocaleInfo.Locale
                };
                // The region change is requested and the callback below runs as soon as this call
                // returns.
                _regionSelectorService.ChangeRegionAsync(regionChoice);
                _onRegionSubmitted(SelectedRegion);
            },
            () => SelectedRegion != null);

            // The controller receives this message item so it knows which message asked for
            // another email.
            UseOtherEmailCommand = new DelegateCommand(() => commandController.UseOtherEmail(this));

            var region = _regionSelectorService.AutoSelectedRegion;
            if (region != null)
            {
                Tracer.TraceInformation($"Region autoselected: {region}");
                // The fields are assigned directly rather than through the setter, so `State`
                // stays SelectedAutomatically and no change notifications fire during
                // construction.
                _selectedRegion = _previousSelectedRegion = region;
                _state = ChooseRegionMessageState.SelectedAutomatically;
            }
            else
            {
                Tracer.TraceWarning("Region not selected automatically");
                _state = ChooseRegionMessageState.RegionNotSelected;
            }
            // This runs after `_state` is set, so an auto-selected region missing from
            // AvailableRegions is cleared through the setter and moves the state to
            // RegionNotSelected.
            UpdatedVisibleRegionCollection();
        }

		[UsedImplicitly]
        public ICommand SubmitCommand => _submitCommand;

		[UsedImplicitly]
        public ICommand UseOtherEmailCommand { get; }

		[UsedImplicitly]
        public string SearchText
        {
            get => _searchText;
            set
            {
                if (_searchText != value)
                {
                    _searchText = value;

                    // The list is rebuilt before the notifications, so the view reads the new
                    // list, and a selection it no longer contains has already been cleared.
                    UpdatedVisibleRegionCollection();

                    RaisePropertyChanged(nameof(SearchText));
                    // `Regions` has a plain private setter that does not notify, so its change is
                    // announced here.
                    RaisePropertyChanged(nameof(Regions));
                }
            }
        }

		[UsedImplicitly]
        public IReadOnlyList<UcpRegionViewModel> Regions { get; private set; } = Array.Empty<UcpRegionViewModel>();

        public ChooseRegionMessageState State
        {
            get => _state;
            private set
            {
                if (_state == value)
                    return;

                _state = value;
                Tracer.TraceInformation($"New state: {value}");
                RaisePropertyChanged(nameof(State));
            }
        }

		[UsedImplicitly]
        public UcpRegionViewModel SelectedRegion
        {
            get => _selectedRegion;
            // Setting the same value does nothing, so repeated assignments from the view raise no
            // notifications or traces.
            set
            {
                if (_selectedRegion == value)
                    return;

                _selectedRegion = value;

                Tracer.TraceInformation($"Selected region: {_selectedRegion}");

                State = IsRegionSelected
                    ? ChooseRegionMessageState.Selected
                    : ChooseRegionMessageState.RegionNotSelected;

                RaisePropertyChanged(nameof(SelectedRegion));
                RaisePropertyChanged(nameof(IsRegionSelected));
                RaisePropertyChanged(nameof(IsWrongRegion));

                // The submit command can run only while a region is selected, so it must be told
                // to re-query after every selection change.
                _submitCommand.RaiseCanExecuteChanged();
            }
        }

		[UsedImplicitly]
        public bool IsRegionSelected => SelectedRegion != null;

		/// <summary>
		/// A null selection counts as not wrong.
		/// </summary>
		[UsedImplicitly]
        public bool IsWrongRegion => SelectedRegion?.IsWrongRegion == true;

        private void UpdatedVisibleRegionCollection()
        {
            // The filtered result is copied into a new list, so `Regions` is a snapshot that does
            // not change until the next rebuild.
            Regions = new List<UcpRegionViewModel>(_regionSelectorService.AvailableRegions.Where(IsRegionShown));
            if (SelectedRegion != null && !Regions.Contains(SelectedRegion))
            {
                SelectedRegion = null;
            }
        }

        private bool IsRegionShown(UcpRegionViewModel region)
        {
            if (region == null)
                return false;

            // A null or empty search shows every non-null region.
            if (string.IsNullOrEmpty(SearchText))
                return true;

            // Matching is a case-insensitive substring test in the current culture on either name,
            // so "fr" keeps a region whose RegionName or LocaleName contains "FR", "Fr" or "fr".
            return
                region.RegionName.Contains(SearchText, StringComparison.CurrentCultureIgnoreCase) ||
                region.LocaleName.Contains(SearchText, StringComparison.CurrentCultureIgnoreCase);
        }

        private string _searchText;
        private ChooseRegionMessageState _state;
        private UcpRegionViewModel _selectedRegion;
        /// <summary>
        /// This holds the auto-selected region, or null if there was none, and is reported as the
        /// previous value for manual changes.
        /// </summary>
        private readonly UcpRegionViewModel _previousSelectedRegion;
        private readonly Action<UcpRegionViewModel> _onRegionSubmitted;
        private readonly DelegateCommand _submitCommand;
        private readonly RegionSelectorService _regionSelectorService;
    }
}
