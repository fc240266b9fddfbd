/*
 * Shows a list of region view models that the user can narrow with a search text, matching a
 * case-insensitive substring of each region's localized name. Setting RegionSearchText stores the
 * text and raises its change notification at once. The refilter goes through a debounced action,
 * so a burst of keystrokes rebuilds RegionsToDisplay once, after TreeListBox.ApplyFilterTimeout.
 * Each rebuild filters the full list given to the constructor, so deleting characters brings
 * regions back.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Utils;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.DoubleVpn
{
    public sealed class DoubleVpnRegionSelectionRequestViewModel : InteractionObject
    {       
        /// <summary>
        /// Null until the setter first runs. The setter turns null into an empty string, and both
        /// null and empty mean no filter.
        /// </summary>
        private string _searchText;

        private readonly IEnumerable<RegionViewModel> _originalRegionList;

        private readonly IDeferredAction _deferredUpdateRegionsAction;

        public DoubleVpnRegionSelectionRequestViewModel(IEnumerable<RegionViewModel> regionListViewModel, bool isOutRegions)
        {
            Guard.ArgumentIsNotNull(regionListViewModel, nameof(regionListViewModel));

            RegionsToDisplay = new BulkObservableCollection<RegionViewModel>(regionListViewModel);
            IsOutRegions = isOutRegions;

            _originalRegionList = regionListViewModel;
            _deferredUpdateRegionsAction = DeferredActionFactory.CreateDebouncerOnUi(UpdateRegionsToDisplay, TreeListBox.ApplyFilterTimeout);
        }

        public BulkObservableCollection<RegionViewModel> RegionsToDisplay { get; }

        public bool IsOutRegions { get; }

        public string RegionSearchText
        {
            get => _searchText;
            set
            {
                _searchText = value ?? string.Empty;
                _deferredUpdateRegionsAction.Execute();
                RaisePropertyChanged(nameof(RegionSearchText));
            }
        }

        private void UpdateRegionsToDisplay() {
            RegionsToDisplay.Reset(_originalRegionList.Where(r => !IsFilteredOut(r)));
            RaisePropertyChanged(nameof(RegionsToDisplay));
        }

        /// <summary>
        /// With search "LAND", "Finland" gives IndexOf 3 and is kept, while "Spain" gives -1 and is
        /// filtered out.
        /// </summary>
        private bool IsFilteredOut(RegionViewModel region) { 
            return !string.IsNullOrEmpty(RegionSearchText) &&
                region.LocalizedRegion.IndexOf(RegionSearchText, System.StringComparison.OrdinalIgnoreCase) < 0;
        }
    }
}
