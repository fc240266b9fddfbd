/*
 * View model for one selectable region in the double VPN list. Its category, description
 * visibility and localized name are all worked out once in the constructor from the given location
 * info, and selecting it hands this instance back to the owner's callback.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Core.Visuals.Ksde.Converters;
using NorveVia.UI.Core.Visuals.Ksde.Services;
using NorveVia.UI.Core.Visuals.Ksde.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.DoubleVpn
{
    public sealed class RegionViewModel : BaseViewModel, IVpnRegionViewModel
    {
        public RegionViewModel(
            UiLocationInfo region,
            Action<RegionViewModel> selectRegion)
        {
            Guard.ArgumentIsNotNull(region, nameof(region));
            Guard.ArgumentIsNotNull(selectRegion, nameof(selectRegion));

            UiInfo = region;
            Region = UiInfo.LocationInfo.Location;
            RegionCategory = RegionCategoryProvider.GetMultihopRegionCategory(Region);
            // The description is hidden only for the HighlyBlocked category; every other category
            // shows it.
            IsDescriptionVisible = RegionCategory != RegionCategory.HighlyBlocked;

            var nameConverter = new RegionNameConverter
            {
                Scope = "MainWindow",
                Prefix = "country_",
            };

            // The localized name comes from the location's UI presentation together with its
            // category, using the "MainWindow" scope and "country_" prefix, and is never
            // recomputed afterwards.
            LocalizedRegion = nameConverter.Convert(new object[] { region.LocationUiPresentation, RegionCategory });

            // The command passes this view model itself to the owner's callback, so the owner
            // learns which region was chosen.
            SelectCommand = new DelegateCommand(() => selectRegion(this));
        }

        public UiLocationInfo UiInfo { get; }

        public string Region { get; }

        public RegionCategory RegionCategory { get; }

        public bool IsDescriptionVisible { get; }

        public string LocalizedRegion { get; }

        public ICommand SelectCommand { get; }
    }
}
