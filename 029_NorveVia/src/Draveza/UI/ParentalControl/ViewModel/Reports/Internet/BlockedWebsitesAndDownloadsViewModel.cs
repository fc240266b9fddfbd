/*
 * Loads the current user's blocked website visits and file downloads for the selected time range
 * and exposes them, newest first, as BlockedItemViewModel entries. Each range change, and each
 * call to UpdateBlockedWebsitesAndDownloads, clears IsDataLoaded, increments a version counter and
 * runs the query on a background task. The result is published through InUiAsync only if no newer
 * load has started in the meantime. The exclusion list and the navigator are created lazily, when
 * the first item view model is built, and one instance of each is shared by all items. A failed
 * load is traced and published as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Machine.WindowsInterop.Managed.Helpers;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet
{
    public sealed class BlockedWebsitesAndDownloadsViewModel : TimeRangeReportViewModel
    {
        private readonly Lazy<WebsiteExclusionList> _webControlExclusionRuleList;
        private readonly Func<SqliteConnection> _connectionFactory;
        private readonly Lazy<ViewNavigator> _viewLauncher;
        private readonly string _userId;
        /// <summary>
        /// Incremented when each load starts. Only the callback whose captured value still equals
        /// this counter may publish its results.
        /// </summary>
        private int _loadVersion;

        #region Constructors

        public BlockedWebsitesAndDownloadsViewModel(RegionContextParametersRetriever parametersRetriever,
                                                    Func<WebsiteExclusionList> webControlExclusionRuleList,
                                                    Func<SqliteConnection> connectionFactory,
                                                    AccountInfoProvider accountInfoProvider,
                                                    IIdentityProvider identityProvider,
                                                    Func<ViewNavigator> viewLauncher)
            : base(parametersRetriever)
        {
            Guard.ArgumentIsNotNull(webControlExclusionRuleList, "webControlExclusionRuleList");
            Guard.ArgumentIsNotNull(connectionFactory, "connectionFactory");
            Guard.ArgumentIsNotNull(accountInfoProvider, "accountInfoProvider");
            Guard.ArgumentIsNotNull(identityProvider, "identityProvider");
            Guard.ArgumentIsNotNull(viewLauncher, "viewLauncher");

            _userId = identityProvider.CurrentUserSid;
            AccountInfo = accountInfoProvider.GetAccountInfo(_userId);
            // Wrapping the factories in Lazy means each factory runs at most once, and only when
            // an item view model is actually built. The first Value read happens on the background
            // task.
            _webControlExclusionRuleList = new Lazy<WebsiteExclusionList>(webControlExclusionRuleList);
            _connectionFactory = connectionFactory;
            _viewLauncher = new Lazy<ViewNavigator>(viewLauncher);
            // This command calls the navigator factory directly each time it runs, rather than
            // using the lazy instance.
            ShowSettings = new DelegateCommand(() => viewLauncher().ShowParentalControlSettingsForUser(Settings.SettingsTabId.SecureNavigation, _userId));

            // The first load starts during construction. BlockedWebsitesAndDownloads stays null
            // until that load publishes.
            OnTimeRangeChanged();
        }

        #endregion


        #region Public properties

        public AccountInfo AccountInfo { get; private set; }
        public ObservableCollection<BlockedItemViewModel> BlockedWebsitesAndDownloads { get; private set; }

        public bool IsDataReady
        {
            get { return IsDataLoaded; }
        }

        public ICommand ShowSettings { get; private set; }

        #endregion


        #region Public methods

        public void UpdateBlockedWebsitesAndDownloads()
        {
            OnTimeRangeChanged();
        }

        protected override void OnTimeRangeChanged()
        {
            // The range is read before the task starts, so the background query uses the values in
            // effect at the moment of the change.
            DateTime startTime = this.TimeRange.StartDate;
            DateTime endTime = this.TimeRange.EndDate;

            IsDataLoaded = false;
            // If the range changes twice in quick succession, the first load captures 1 and the
            // second captures 2. If load 1 finishes last, its callback sees 1 != 2 and discards
            // its results, so older data never overwrites newer data. IsDataLoaded stays false
            // until the latest load publishes.
            int loadVersion = ++_loadVersion;
            Task.Factory.StartNew(() =>
                {
                    ObservableCollection<BlockedItemViewModel> blockedWebsitesAndDownloads;
                    try
                    {
                        // Building the item view models is inside the try as well. An exception
                        // from the queries, from BlockedItem construction or from the Lazy
                        // factories therefore also ends in an empty list.
                        blockedWebsitesAndDownloads = new ObservableCollection<BlockedItemViewModel>(GetBlockedItems(startTime, endTime).Select(blockedItem => new BlockedItemViewModel(blockedItem, this._webControlExclusionRuleList.Value, this._viewLauncher.Value, _userId)));
                    }
                    catch (Exception ex)
                    {
                        ParCtrlTrace.Tracer.TraceWarning($"Failed to load blocked websites and downloads: {ex}");
                        blockedWebsitesAndDownloads = new ObservableCollection<BlockedItemViewModel>();
                    }
                    this.InUiAsync(() =>
                        {
                            if (loadVersion != this._loadVersion)
                            {
                                return;
                            }
                            // The collection is replaced rather than edited, so the property
                            // change has to be raised explicitly.
                            this.BlockedWebsitesAndDownloads = blockedWebsitesAndDownloads;
                            this.RaisePropertyChanged(nameof(BlockedWebsitesAndDownloads));
                            this.IsDataLoaded = true;
                        }
                    );
                }
            );
        }

        #endregion


        #region Private methods

        private IEnumerable<BlockedItem> GetBlockedItems(DateTime startDate, DateTime endDate)
        {
            var blockedWebsitesVisits = GetBlockedWebsiteVisits(startDate, endDate);
            var blockedFileDownloads = GetBlockedFileDownloads(startDate, endDate);

            // The SortedSet orders the merged items with BlockedItem.CompareTo, newest first.
            // Items that compare equal, meaning the same time and the same id, are kept only once,
            // even when one is a website visit and the other a download. ToList then takes a
            // snapshot in that order.
            return new SortedSet<BlockedItem>(blockedWebsitesVisits.Concat(blockedFileDownloads)).ToList();
        }

        private IEnumerable<BlockedItem> GetBlockedWebsiteVisits(DateTime startDate, DateTime endDate)
        {
            // LoadBlocked is called here, but each BlockedItem is only built when the SortedSet
            // enumerates the sequence.
            return from websiteEvent in WebsiteEvent.LoadBlocked(_userId, startDate, endDate, _connectionFactory) select new BlockedItem(websiteEvent);
        }

        private IEnumerable<BlockedItem> GetBlockedFileDownloads(DateTime startDate, DateTime endDate)
        {
            return from blockedEvents in FileDownloadEvent.LoadBlocked(_userId, startDate, endDate, _connectionFactory) select new BlockedItem(blockedEvents);
        }

        #endregion
    }
}
