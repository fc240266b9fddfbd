/*
 * Runs a breach check for one email account as soon as the view model is built, and turns the
 * outcome into UI state. Check starts the checker service with callbacks tagged by a generation
 * number and starts a progress timer. Success goes through FillResult and failure through
 * OnFailure; each fills the progress bar on a background task, pauses briefly, then updates
 * properties on the UI thread. ListState drives the view and also announces BreachAccount and
 * IsReliable, so those are set before it. The child result view model is activated and given
 * navigation context in step with this one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Common;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    [UiEventStatistics]
    public sealed class CompromisedAccountsCheckViewModel : BaseViewModel, IRegionMemberHistoryLifetime, INavigationAware,
        IActivationAware
    {
        public const string AccountParameter = "account";
        public const string ShouldEnableRegularCheckParameter = "shouldEnableRegularCheck";

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");
        /// <summary>
        /// Read and written only under _activationSync, so swapping the child result view model
        /// cannot interleave with Activate or Deactivate.
        /// </summary>
        private bool _isActivated;
        private readonly object _activationSync = new object();

        private string _account;
        private readonly AccountsCheckListener _listener;

        private double _checkProgress;
        private ListState _listState = ListState.Loading;
        private CompromisedAccountsCheckResultViewModel _checkResultViewModel;
        private readonly BackNavigationService _navigationService;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly CompromisedAccountsCheckerService _checkerService;
        private readonly CompromisedAccountsCheckResultViewModelFactory _checkResultViewModelFactory;
        private readonly ProgressBarTimer _progressBarTimer;
        public readonly TimeSpan _progressBarDelay = TimeSpan.FromSeconds(30);
        public readonly TimeSpan _earlyCompletionDelay = TimeSpan.FromSeconds(0.5);
        private readonly bool _shouldEnableRegularCheck;
        private NavigationContext _navigationContext;
        /// <summary>
        /// Incremented by each Check; callbacks carrying an older number are dropped, so only the
        /// latest check can change the state.
        /// </summary>
        private volatile int _checkGeneration;

        public CompromisedAccountsCheckViewModel(
            BackNavigationService navigationService,
            CompromisedAccountsCheckerService checkerService,
            CompromisedAccountsCheckResultViewModelFactory checkResultViewModelFactory,
            PurchaseScenarioHolder purchaseScenarioHolder,
            string account,
            string shouldEnableRegularCheck)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(account, null, nameof(account));

            _navigationService = Guard.EnsureArgumentIsNotNull(navigationService, null, nameof(navigationService));
            _checkerService = Guard.EnsureArgumentIsNotNull(checkerService, null, nameof(checkerService));
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, null, nameof(purchaseScenarioHolder));
            _checkResultViewModelFactory = Guard.EnsureArgumentIsNotNull(checkResultViewModelFactory, null, nameof(checkResultViewModelFactory));
            // TryParse leaves the field false for null or unparsable text, so regular checking is
            // enabled only when the parameter parses as true.
            bool.TryParse(shouldEnableRegularCheck, out _shouldEnableRegularCheck);
            
            _listener = new AccountsCheckListener(OnSuccess, OnFailure, account);

            CheckCommand = new RelayCommand<string>(Check, CanCheck);
            CancelSpinnerCommand = new DelegateCommand(CancelCheck);
            Account = account;
            _progressBarTimer = new ProgressBarTimer(ProgressBarTick, TimerExpired, _progressBarDelay, 1);
            // The check starts from the constructor, so the view opens in the Loading state with
            // the timer already running.
            Check(Account);
        }

        public RelayCommand<string> CheckCommand { get; }
        public ICommand CancelSpinnerCommand { get; }

        public double CheckProgress
        {
            get => _checkProgress;
            set => this.SetProperty(ref _checkProgress, value, nameof(CheckProgress));
        }

        public ListState ListState
        {
            get => _listState;
            set
            {
                // BreachAccount and IsReliable have silent private setters, so their change
                // notifications are raised here; callers must assign them before setting
                // ListState.
                _listState = value;
                RaisePropertyChanged(nameof(BreachAccount));
                RaisePropertyChanged(nameof(IsReliable));
                RaisePropertyChanged(nameof(ListState));
                // Makes WPF re-query CheckCommand, whose CanCheck depends on ListState not being
                // Loading.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public string Account
        {
            get => _account;
            set
            {
                // Skips notification and command re-query when the value is unchanged.
                if (value == Account)
                {
                    return;
                }

                _account = value;
                RaisePropertyChanged(nameof(Account));
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public string BreachAccount { get; private set; }

        public bool IsReliable { get; private set; }

        public bool ShouldKeepInHistory => true;

        public CompromisedAccountsCheckResultViewModel CheckResultViewModel
        {
            get => _checkResultViewModel;
            set
            {
                // The old child is deactivated and the new one activated only while this view
                // model is active; otherwise Activate hands activation to whichever child is
                // current.
                IfInActiveState(() =>
                {
                    _checkResultViewModel?.Deactivate();
                    value?.Activate();
                });
                _checkResultViewModel = value;
                RaisePropertyChanged(nameof(CheckResultViewModel));
            }
        }

        public void OnNavigatedTo(NavigationContext context)
        {
            CheckResultViewModel?.OnNavigatedTo(context);
            _purchaseScenarioHolder.LoadScenario(context);
            // Kept for FillResult, which passes it to each newly created result view model.
            _navigationContext = context;
        }

        /// <summary>
        /// Always true, so the region reuses this instance instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext context) => true;

        public void OnNavigatedFrom(NavigationContext context)
        {
            CheckResultViewModel?.OnNavigatedFrom(context);
        }

        public void Activate()
        {
            lock (_activationSync)
            {
                CheckResultViewModel?.Activate();
                _isActivated = true;
            }
        }

        public void Deactivate()
        {
            lock (_activationSync)
            {
                CheckResultViewModel?.Deactivate();
                _isActivated = false;
            }
        }

        private bool CanCheck(string account)
        {
            // Disabled while a check is running and for empty or whitespace-only input.
            return ListState != ListState.Loading && !string.IsNullOrWhiteSpace(account);
        }

        private void FillResult(DetectedCompromisedAccountData breachReadData)
        {
            // A cancelled check must not show results after the user has navigated back.
            if (ListState == ListState.Cancelled)
            {
                return;
            }

            // CompletedCheckProgressBar sleeps, so it runs off the UI thread and only the property
            // updates continue on the UI thread.
            Task.Factory.StartNew(CompletedCheckProgressBar).ContinueOnUi(() =>
            {
                // Checked again because Cancel may arrive during the half-second completion pause.
                if (ListState == ListState.Cancelled)
                {
                    return;
                }

                Tracer.TraceInformation("Filling new breach read data");
                var newCheckResultViewModel =
                    _checkResultViewModelFactory.Create(breachReadData, _purchaseScenarioHolder.CurrentScenario);

                BreachAccount = breachReadData.Login;
                IsReliable = _checkerService.IsReliablyIdentifyingAccountName(BreachAccount, UserLoginType.kEmail); 
                ListState = ListState.Filled;

                // Enabling runs the no-statistics command and then clears the just-enabled flag on
                // the new result view model.
                if (_shouldEnableRegularCheck)
                {
                    newCheckResultViewModel.EnableRegularCheckNoStatCommand.Execute();
                    newCheckResultViewModel.IsRegularCheckJustEnabled = false;
                }

                // The new child has missed the real navigation, so it is sent the stored context
                // before it becomes current.
                newCheckResultViewModel.OnNavigatedTo(_navigationContext);

                CheckResultViewModel = newCheckResultViewModel;
            });
        }

        private void Check(string account)
        {
            account = account.Trim();
            Tracer.TraceInformation($"Checking user account {account.ToSensitiveTracesRepresentation()}");
            // Detaches the listener before each new check.
            _listener.Detach();
            ListState = ListState.Loading;
            // Example: two quick checks get generations 1 and 2; when the first one's callback
            // arrives, 1 != 2 and it is ignored.
            var checkGeneration = ++_checkGeneration;
            _checkerService.CheckAccount(account, UserLoginType.kEmail,
                (a, d) => { if (checkGeneration == _checkGeneration) OnSuccess(a, d); },
                (a, r) => { if (checkGeneration == _checkGeneration) OnFailure(a, r); });
            // The timer ticks the progress bar and calls TimerExpired if no answer arrives within
            // its set time.
            _progressBarTimer.Start();
        }

        private void OnSuccess(string breachAccount, DetectedCompromisedAccountData compromisedAccountData)
        {
            Tracer.TraceInformation("Compromised accounts V2 check success");
            // FillResult is started on a background task, so its first cancellation test runs off
            // the UI thread.
            Task.Factory.StartNew(() => { FillResult(compromisedAccountData); });
        }

        private void OnFailure(string breachAccount, ResultCode resultCode)
        {
            Tracer.TraceInformation("Compromised accounts check failed");
            // Mirrors the success path: finish the bar, pause, then show Error with the account
            // the service reported.
            Task.Factory.StartNew(() => CompletedCheckProgressBar()).ContinueOnUi(() =>
            {
                BreachAccount = breachAccount;
                IsReliable = _checkerService.IsReliablyIdentifyingAccountName(breachAccount, UserLoginType.kEmail);
                ListState = ListState.Error;
            });
        }

        private void CompletedCheckProgressBar()
        {
            StopProgressBar();
            CheckProgress = 1;
            // Blocks the background thread so the full bar stays visible for _earlyCompletionDelay
            // before results replace it.
            Thread.Sleep(_earlyCompletionDelay);
        }

        private void StopProgressBar()
        {
            _progressBarTimer.Stop();
        }

        private void CancelCheck()
        {
            StopProgressBar();
            // Cancelled state makes a pending FillResult drop its result.
            ListState = ListState.Cancelled;
            _navigationService.GoBack();
        }

        /// <summary>
        /// Adds the timer's per-tick increment to the bar each time the timer fires.
        /// </summary>
        private void ProgressBarTick() => CheckProgress += _progressBarTimer.ProgressBarTick;

        private void TimerExpired()
        {
            Tracer.TraceError("Waiting timer expired");
            // Shows the error state when the timer runs out first.
            ListState = ListState.Error;
        }

        /// <summary>
        /// Runs the action under the activation lock only when activated, so a concurrent
        /// Deactivate cannot interleave with it.
        /// </summary>
        private void IfInActiveState(Action action)
        {
            lock (_activationSync)
            {
                if (_isActivated)
                {
                    action.Invoke();
                }
            }
        }
    }
}
