/*
 * Shows a read-only list of Do Not Track sites of one SiteType, taken from DntSitesProvider once
 * at construction. SiteTypeParameter is the parameter name for that type, and TotalSites is the
 * list's count.
 */
using System.Collections.ObjectModel;
using NorveVia.Kis.UI.Framework.Mvvm;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.Localization;
using NorveVia.Kis.UI.Settings.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using static NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack
{
    public sealed class DoNotTrackSiteListViewModel : ReadonlyViewModelBase
    {
        public const string SiteTypeParameter = "siteType";

        public DoNotTrackSiteListViewModel(SiteType siteType, DntSitesProvider sitesProvider,
            BackNavigationService backNavigationService) : base(backNavigationService)
        {
            ArgumentIsNotNull(sitesProvider);
            Type = siteType;
            // The provider's result is copied into the collection once, so later provider changes
            // do not reach this list.
            Sites = new ObservableCollection<string>(sitesProvider.GetSites(siteType));
        }

        public SiteType Type { get; }

        public ObservableCollection<string> Sites { get; }

        public int TotalSites => Sites.Count;

    }
}
