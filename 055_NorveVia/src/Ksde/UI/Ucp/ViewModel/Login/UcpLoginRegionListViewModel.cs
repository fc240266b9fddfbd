/*
 * Exposes the region list for the region picker page as a read-only collection. The list comes
 * from the region service at construction or, if none is ready yet, from the service's
 * RegionListAvailable event.
 */
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login
{
    public sealed class UcpLoginRegionListViewModel : UcpLoginWizardViewModelBase
    {
        private readonly UcpRegionDefinitionService _regionDefinitionService;
        private ReadOnlyObservableCollection<UcpRegionViewModel> _regions;

        public UcpLoginRegionListViewModel(UcpRegionDefinitionService regionDefinitionService)
        {
            Guard.ArgumentIsNotNull(regionDefinitionService, nameof(regionDefinitionService));

            _regionDefinitionService = regionDefinitionService;
            SelectedRegion = string.Empty;
            // Subscribing before the direct GetRegionList call means a list published later is
            // still picked up when the initial result is null or empty.
            _regionDefinitionService.RegionListAvailable += OnRegionListAvailable;
            OnRegionListAvailable(_regionDefinitionService.GetRegionList());
        }

        public ReadOnlyObservableCollection<UcpRegionViewModel> Regions
        {
            get => _regions;
            private set
            {
                _regions = value;
                RaisePropertyChanged(nameof(Regions));
            }
        }

        public string SelectedRegion { get; }


        private void OnRegionListAvailable(System.Collections.Generic.IList<UcpRegionViewModel> e)
        {
            if (e != null && e.Any())
            {
                // Unsubscribes after the first non-empty list, so later lists are ignored. Null or
                // empty lists keep the subscription alive.
                _regionDefinitionService.RegionListAvailable -= OnRegionListAvailable;
                UpdateRegionsList(e);
            }
            else
            {
                TraceCall("OnRegionListAvailable skip because region list empty");
            }
        }

        private void UpdateRegionsList(System.Collections.Generic.IList<UcpRegionViewModel> regionList)
        {
            Regions = new ReadOnlyObservableCollection<UcpRegionViewModel>(new ObservableCollection<UcpRegionViewModel>(regionList));
        }
    }
}
