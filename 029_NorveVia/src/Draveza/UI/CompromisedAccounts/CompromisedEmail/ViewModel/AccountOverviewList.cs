/*
 * Holds the account data loaded from the storage service and rebuilds two sorted, filtered
 * view-model collections from it: regular-check accounts and recent sign-ins. A check-all run
 * starts Check on every regular overview and returns a task that completes when the last overview
 * reports back through OnCheckComplete. Recent-auth entries can be ignored one by one or all at
 * once, and can be promoted to regular checks. These actions write to the storage service and then
 * rebuild the collections where needed. Navigation and promo requests depend on whether the
 * functionality mode is automatic.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Prism.Regions;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Kis.UI.Services.Statistics.UiEventStatistics;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Kis.UI.Services.CompromisedData.Storage;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    [UiEventStatistics]
    public sealed class AccountOverviewList
        : BaseViewModel
        , IAccountOverviewListController
        , IRegularCheckAccountOverviewListController
        , IRecentAuthAccountOverviewListController
        , INavigationAware
        , ICompromisedDataStorage
    {
        #region Fields

        /// <summary>
        /// Non-null only while a check-all run is pending. CanCheckAll disables the command while
        /// it is set, and OnCheckComplete completes it and sets it back to null.
        /// </summary>
        private TaskCompletionSource _checkTaskCompletionSource;

        private readonly ICompromisedEmailStorageService _storageService;

        private readonly AccountOverviewFactory _accountOverviewFactory;
        private readonly CompromisedAccountsStatisticsSink _statisticsSink;
        private readonly ViewNavigator _viewNavigator;
        private readonly IUiEventSender _uiEventSender;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly CompromisedAccountsDataComparer _accountsDataComparer;

        /// <summary>
        /// This is the master list. RegularCheckOverviews and RecentAuthOverviews are derived from
        /// it, so changes belong here, followed by UpdateOverviews.
        /// </summary>
        private readonly List<DetectedCompromisedAccountData> _overviews;

        #endregion

        public AccountOverviewList(
            ICompromisedEmailStorageService storageService,
            AccountOverviewFactory accountOverviewFactory,
            CompromisedAccountsStatisticsSink statisticsSink,
            ViewNavigator viewNavigator,
            CompromisedAccountsFunctionalityMode functionalityMode,
            PurchaseScenarioHolder purchaseScenarioHolder,
            PromoRequestViewModel promoRequestViewModel,
            CompromisedAccountsDataComparer accountsDataComparer,
            IUiEventSender uiEventSender,
            KisUiEventFactory uiEventFactory
            )
        {
            _storageService = Guard.EnsureArgumentIsNotNull(storageService);
            _accountOverviewFactory = Guard.EnsureArgumentIsNotNull(accountOverviewFactory);
            _statisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            PromoRequestViewModel = Guard.EnsureArgumentIsNotNull(promoRequestViewModel);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            _accountsDataComparer = Guard.EnsureArgumentIsNotNull(accountsDataComparer);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);

            // Only AutomaticMode gives full functionality; any other mode restricts Navigate for
            // regular-check accounts.
            IsFullFunctionality = functionalityMode == CompromisedAccountsFunctionalityMode.AutomaticMode;
            PromoRequestViewModel = promoRequestViewModel;
            _overviews = Guard.EnsureArgumentIsNotNull(storageService.GetAvailableEmails());
            // This has to run before the commands are created, because CanCheckAll and
            // CanClearRecentAuth read the collections it assigns.
            UpdateOverviews();
            // The command drops the returned task. Completion is observed through OnCheckComplete
            // and the CanExecute refresh.
            CheckAllCommand = new DelegateCommand(() => CheckAllAsync(), CanCheckAll);
            ClearRecentAuthCommand = new DelegateCommand(ClearRecentAuth, CanClearRecentAuth);
        }

        #region Properties

        public PromoRequestViewModel PromoRequestViewModel
        {
            get;
        }

        public ObservableCollection<RegularCheckAccountOverview> RegularCheckOverviews
        {
            get; private set;
        }

        public ObservableCollection<RecentAuthAccountOverview> RecentAuthOverviews
        {
            get; private set;
        }

        public bool IsFullFunctionality
        {
            get;
        }

        public int LeaksCount
        {
            get;
            private set;
        }

        public string[] Logins
        {
            get;
            private set;
        }

        public bool HasErrors
        {
            get;
            private set;
        }

        #endregion

        #region Commands

        public DelegateCommand CheckAllCommand
        {
            get; set;
        }

        public DelegateCommand ClearRecentAuthCommand
        {
            get; set;
        }

        #endregion

        #region Navigation

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The purchase scenario is loaded here and released in OnNavigatedFrom, and Navigate
            // reads it through CurrentScenario in between.
            _purchaseScenarioHolder.LoadScenario(navigationContext);
            PromoRequestViewModel.OnNavigatedTo(navigationContext);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning false tells Prism region navigation not to reuse this instance for a new
            // navigation request.
            return false;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            PromoRequestViewModel.OnNavigatedFrom(navigationContext);
            _purchaseScenarioHolder.ReleaseScenario();
        }

        #endregion

        #region Check commands

        public Task CheckAllAsync()
        {
            Guard.IsNull(_checkTaskCompletionSource, "The check task completion source hate to be not initialized.", nameof(_checkTaskCompletionSource));
            // With no regular accounts, the method returns a completed task and creates no source,
            // so no OnCheckComplete call is expected.
            if (RegularCheckOverviews.Count == 0)
            {
                return Task.CompletedTask;
            }
            _checkTaskCompletionSource = new TaskCompletionSource();
            // The source is created before the checks start, so completion callbacks that arrive
            // during this loop find it.
            RegularCheckOverviews.ForEach(vm => vm.Check());
            return _checkTaskCompletionSource.Task;
        }

        private bool CanCheckAll()
        {
            // Disabled while any overview is loading or a run is pending. OnCheckComplete raises
            // CanExecuteChanged after each callback.
            return !RegularCheckOverviews.Any(vm => vm.IsLoading)
                && _checkTaskCompletionSource == null;
        }

        void IRegularCheckAccountOverviewListController.OnCheckComplete(
            RegularCheckAccountOverview vm,
            DetectedCompromisedAccountData oldData,
            DetectedCompromisedAccountData newData)
        {
            if (oldData != newData)
            {
                // The replaced data is swapped in the master list so that later rebuilds use the
                // fresh result. The current view models are not rebuilt here.
                _overviews.Remove(oldData);
                _overviews.Add(newData);
            }

            // Only the callback that finds nothing loading ends the run. Example with three
            // overviews: the first two callbacks just refresh the command, and the third one
            // completes the task.
            if (RegularCheckOverviews.All(overview => !overview.IsLoading))
            {
                TaskCompletionSource cts = _checkTaskCompletionSource;
                // In this case, the method returns before updating counts, sending the event and
                // refreshing CheckAllCommand.
                if (cts == null || cts.Task.IsCompleted)
                {
                    Tracer.TraceError("The check task completion source have to be initialized and task itself not completed");
                    return;
                }

                // Counts are refreshed before SetResult, so code awaiting the task reads the new
                // LeaksCount, Logins and HasErrors.
                UpdateAccountsInformation();
                cts.SetResult();
                // Clearing the source re-enables CheckAllCommand once nothing is loading.
                _checkTaskCompletionSource = null;

                // Any unread breach gives WithLeaks. For example, 0 unread gives NoLeaks and 3 unread
                // gives WithLeaks.
                var status = (LeaksCount > 0) ? LeaksStatus.WithLeaks : LeaksStatus.NoLeaks;
                UiEvent evt = _uiEventFactory.CreateCompomisedFeatureClickEvent(this, status);
                // One click event is sent per completed run, carrying the leak status.
                _uiEventSender.Send(evt);
            }

            // Runs after every callback, so the command follows each overview's loading state.
            CheckAllCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Clear recent auth

        private void ClearRecentAuth()
        {
            // Each entry is marked ignored in storage before the collection is emptied. _overviews
            // is left as it is.
            RecentAuthOverviews.ForEach(MarkIgnoredImpl);
            RecentAuthOverviews.Clear();

            // CanClearRecentAuth depends on the count, which is now zero.
            ClearRecentAuthCommand.RaiseCanExecuteChanged();
        }

        private bool CanClearRecentAuth()
        {
            return RecentAuthOverviews.Count > 0;
        }

        #endregion

        #region Breaches processing

        private void MarkIgnoredImpl(RecentAuthAccountOverview overview)
        {
            // The login is stored as an Account type together with that overview's breaches.
            _storageService.MarkAccountBreachDataIgnored(overview.Login,
                                                         UserLoginType.Account,
                                                         overview.Breaches);
        }

        public void MarkIgnored(RecentAuthAccountOverview overview)
        {
            MarkIgnoredImpl(overview);
            // Only this entry leaves the collection, and the clear command is refreshed in case it
            // was the last one.
            RecentAuthOverviews.Remove(overview);

            ClearRecentAuthCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Navigation

        public void Navigate(RegularCheckAccountOverview vm)
        {
            // In limited mode, IsMyDaldario accounts open the check view for their login, and all
            // others raise a manual-check promo.
            if (!IsFullFunctionality)
            {
                if (vm.IsMyDaldario)
                {
                    _viewNavigator.ShowCompromisedAccountsCheckView(_purchaseScenarioHolder.CurrentScenario, vm.Login, false);
                }
                else
                {
                    PromoRequestViewModel.RaisePromoRequest(PromoRequestType.ManualCheck, null);
                }
            }
            else
            {
                // In full mode, both overview kinds open the overview view through NavigateImpl.
                NavigateImpl(vm);
            }
        }

        public void Navigate(RecentAuthAccountOverview vm)
        {
            NavigateImpl(vm);
        }

        private void NavigateImpl(AccountOverview vm)
        {
            _viewNavigator.ShowCompromisedAccountsOverview(vm, _purchaseScenarioHolder.CurrentScenario);
        }

        #endregion

        #region Actions

        void IRegularCheckAccountOverviewListController.Remove(RegularCheckAccountOverview vm)
        {
            // Setting Rejected on the data object means IsRegularCheckAccountData no longer
            // matches it.
            vm.BreachData.CheckGroup = UserAccountCheckGroup.Rejected;
            _overviews.Remove(vm.BreachData);
            _storageService.UnsetRegularCheck(vm.Login, UserLoginType.Account);

            // The rebuild creates new view models, which drops the removed account from
            // RegularCheckOverviews and updates the counts.
            UpdateOverviews();
        }

        void IRecentAuthAccountOverviewListController.SetRegularCheck(RecentAuthAccountOverview vm)
        {
            _statisticsSink.SetRegularCheckListItemClicked();
            // When the limit is exceeded, the account is not moved. Every recent-auth overview is
            // flagged, and navigation opens this overview instead.
            _storageService.SetRegularCheck(vm.Login, UserLoginType.Account, out bool isLimitExceeded);
            if (isLimitExceeded)
            {
                vm.IsLimitExceeded = true;
                RecentAuthOverviews.ForEach(v => v.IsLimitExceeded = true);
                Navigate(vm);
            }
            else
            {
                // FromLocalRequest makes the data regular-check data, so the rebuild moves it out
                // of RecentAuthOverviews. Example: with premium it reappears in
                // RegularCheckOverviews; without premium and with promo not hidden,
                // IsAccountDataVisible hides FromLocalRequest, so it appears in neither list.
                vm.BreachData.CheckGroup = UserAccountCheckGroup.FromLocalRequest;
                vm.BreachData.ModifiedTime = System.DateTime.Now;
                UpdateOverviews();
            }
        }

        /// <summary>
        /// This reads the storage service's flag, so the result can change after each
        /// SetRegularCheck call.
        /// </summary>
        bool IRecentAuthAccountOverviewListController.CanSetRegularCheck() => !_storageService.IsRegularCheckLimitExceeded;

        #endregion

        #region Helpers

        private void UpdateOverviews()
        {
            // Sorting a copy keeps the order of _overviews unchanged.
            var arr = _overviews.ToList();
            arr.Sort(_accountsDataComparer);
            // New collections and new view models replace the old ones, so per-item state such as
            // IsLimitExceeded is not carried over. Bindings learn of the swap only through the
            // RaisePropertyChanged calls below.
            RegularCheckOverviews = new ObservableCollection<RegularCheckAccountOverview>(arr
                .Where(_accountOverviewFactory.IsRegularCheckAccountData)
                .Where(_accountOverviewFactory.IsAccountDataVisible)
                .Select(data => _accountOverviewFactory.CreateRegularCheckAccountOverview(data, this)));
            RecentAuthOverviews = new ObservableCollection<RecentAuthAccountOverview>(arr
                .Where(_accountOverviewFactory.IsRecentAuthAccountData)
                .Where(_accountOverviewFactory.IsAccountDataVisible)
                .Select(data => _accountOverviewFactory.CreateRecentAuthAccountOverview(data, this)));
            
            UpdateAccountsInformation();
            
            RaisePropertyChanged(nameof(RecentAuthOverviews));
            RaisePropertyChanged(nameof(RegularCheckOverviews));
        }

        private void UpdateAccountsInformation()
        {
            // Example: regular overviews with 2, 0 and 3 unread breaches give a LeaksCount of 5.
            // Logins follow the sorted order, and HasErrors is true if any overview is in the
            // Error state.
            LeaksCount = RegularCheckOverviews.Sum(overview => overview.UnreadBreachCount);
            Logins = RegularCheckOverviews.Select(overview => overview.Login).ToArray();
            HasErrors = RegularCheckOverviews.Any(overview => overview.ListState == RegularCheckAccountOverviewDescriptionMode.Error);
        }

        #endregion
    }
}
