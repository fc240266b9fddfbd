/*
 * Shows the words-tracking report for one user, listing the detected items in the selected time
 * range as read from WordsTrackingEventProvider. Each range change clears IsDataLoaded, increments
 * a version counter, queries on a background task and publishes through InUiAsync only if that
 * version is still the latest. A failed query is traced and published as an empty list. The
 * settings command opens the words-tracking settings tab for the same user.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using Microsoft.Data.Sqlite;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.WordsTracking
{
    public sealed class WordsTrackingReportPageViewModel : TimeRangeReportViewModel
    {
        private readonly WordsTrackingEventProvider _wordsTrackingEventProvider;
        private int _loadVersion;

        /// <summary>
        /// The base class receives null instead of a parameters retriever. The user id here comes
        /// from userIdRetriever.
        /// </summary>
        public WordsTrackingReportPageViewModel(IUserIdRetriever userIdRetriever,
                                                AccountInfoProvider accountInfoProvider,
                                                Func<SqliteConnection> connectionFactory,
                                                Func<ViewNavigator> viewLauncher)
            : base(null)
        {
            Guard.ArgumentIsNotNull(userIdRetriever, "userIdRetriever");
            Guard.ArgumentIsNotNull(accountInfoProvider, "accountInfoProvider");
            Guard.ArgumentIsNotNull(connectionFactory, "connectionFactory");
            Guard.ArgumentIsNotNull(viewLauncher, "viewLauncher");

            // The user id is read only once and captured by both the command and the provider. A
            // later change in what the retriever returns has no effect on this page.
            string currentUserSid = userIdRetriever.GetUserId();
            AccountInfo = accountInfoProvider.GetAccountInfo(currentUserSid);
            ShowSettings = new DelegateCommand(() => viewLauncher().ShowParentalControlSettingsForUser(Settings.SettingsTabId.WordsTracking, currentUserSid));
            _wordsTrackingEventProvider = new WordsTrackingEventProvider(connectionFactory, currentUserSid);
            // The first load starts during construction. BlockedItems stays null until that load
            // publishes.
            OnTimeRangeChanged();
        }

        public ICommand ShowSettings { get; private set; }
        public AccountInfo AccountInfo { get; private set; }
        public ObservableCollection<DetectedItem> BlockedItems { get; private set; }

        protected override void OnTimeRangeChanged()
        {
            DateTime startTime = this.TimeRange.StartDate;
            DateTime endTime = this.TimeRange.EndDate;

            IsDataLoaded = false;
            // Each load captures its own version number. If the range changes again before the
            // load finishes, the older load's callback finds the counter moved on and drops its
            // results.
            int loadVersion = ++_loadVersion;
            Task.Factory.StartNew(() =>
                {
                    ObservableCollection<DetectedItem> blockedItems;
                    try
                    {
                        // The provider's result is enumerated into the collection inside the try,
                        // so errors raised during enumeration also lead to the empty-list path.
                        blockedItems = new ObservableCollection<DetectedItem>(_wordsTrackingEventProvider.GetBlockedItems(startTime, endTime));
                    }
                    catch (Exception ex)
                    {
                        // The page still becomes ready, with an empty list, instead of loading
                        // forever.
                        ParCtrlTrace.Tracer.TraceWarning($"WordsTracking: Failed to load blocked items: {ex}");
                        blockedItems = new ObservableCollection<DetectedItem>();
                    }
                    this.InUiAsync(() =>
                        {
                            // A stale load returns here without touching BlockedItems or
                            // IsDataLoaded, leaving both for the newest load to set.
                            if (loadVersion != _loadVersion)
                            {
                                return;
                            }
                            this.BlockedItems = blockedItems;
                            this.RaisePropertyChanged(nameof(BlockedItems));
                            this.IsDataLoaded = true;
                            // The count is logged only for loads that were actually published.
                            ParCtrlTrace.Tracer.TraceInformation($"WordsTracking: Loaded {blockedItems.Count} blocked items");
                        }
                    );
                }
            );
        }
    }
}
