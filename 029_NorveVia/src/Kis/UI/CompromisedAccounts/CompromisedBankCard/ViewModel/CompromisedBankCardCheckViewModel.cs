/*
 * Runs one breach check for one bank card number and moves the screen through Loading, then
 * Filled, Error or Cancelled. The constructor reads the card number and the regular-check flag
 * from the region parameters and starts the check at once. Check passes OnSuccess and OnFailure to
 * the checker service and starts a progress timer. A success result waits on a background task
 * until the AutoResetEvent is set by timer expiry or by cancellation, while a failure is shown as
 * soon as the bar completes. Both paths fill the bar, pause off the UI thread, then apply state on
 * the UI thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.CompromisedAccounts.Common;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel.Factories;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
  public sealed class CompromisedBankCardCheckViewModel : BaseViewModel
  {
    /// <summary>
    /// Key under which the region parameters carry the card number; the constructor reads it by the
    /// same literal.
    /// </summary>
    public const string BankCardNumberParameter = "BankCardNumberParameter";

    /// <summary>
    /// Key for the flag that makes FillResult switch on regular checking for the new result.
    /// </summary>
    public const string ShouldEnableRegularCheckParameter = "ShouldEnableRegularCheckParameter";

    private readonly ComponentTracer _tracer = ComponentTracer.Get("CompromisedBankCard");

    /// <summary>
    /// Passed to ProgressBarTimer as its delay; TimerExpired, which releases a waiting success
    /// result, is the timer's expiry callback.
    /// </summary>
    public readonly TimeSpan _progressBarDelay = TimeSpan.FromSeconds(3.0);
    /// <summary>
    /// How long CompletedCheckProgressBar holds the full bar before the result or error state is
    /// applied; the sleep runs on a pool thread, not the UI thread.
    /// </summary>
    public readonly TimeSpan _earlyCompletionDelay = TimeSpan.FromSeconds(0.5);
    private const UserLoginType CheckType = UserLoginType.BankCard;
    private string _cardNumber;
    private double _checkProgress;
    private ListState _listState;
    private CompromisedBankCardResultViewModel _checkResultViewModel;
    /// <summary>
    /// Starts unsignaled; OnSuccess blocks on it, and TimerExpired or CancelCheck set it. Being
    /// auto-reset, one Set releases one waiter, and a Set with no waiter stays pending until the
    /// next WaitOne.
    /// </summary>
    private readonly AutoResetEvent _waitEvent;
    private readonly BankCardResultViewModelFactory _bankCardResultViewModelFactory;
    private readonly BackNavigationService _navigationService;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly CompromisedAccountsCheckerService _checkerService;
    private readonly AccountsCheckListener _listener;
    private readonly ICompromisedBankCardStorageService _storageService;
    private readonly ProgressBarTimer _progressBarTimer;
    private readonly bool _shouldEnableRegularCheck;
    private NavigationContext _navigationContext;

    public CompromisedBankCardCheckViewModel(
      BankCardResultViewModelFactory bankCardResultViewModelFactory,
      BackNavigationService navigationService,
      CompromisedAccountsCheckerService checkerService,
      ICompromisedBankCardStorageService storageService,
      PurchaseScenarioHolder purchaseScenarioHolder,
      RegionContextParametersRetriever parametersRetriever)
    {
      Guard.ArgumentIsNotNull(parametersRetriever);
      this._bankCardResultViewModelFactory = Guard.EnsureArgumentIsNotNull<BankCardResultViewModelFactory>(bankCardResultViewModelFactory, nameof (bankCardResultViewModelFactory));
      this._navigationService = Guard.EnsureArgumentIsNotNull<BackNavigationService>(navigationService, nameof (navigationService));
      this._checkerService = Guard.EnsureArgumentIsNotNull<CompromisedAccountsCheckerService>(checkerService, nameof (checkerService));
      this._storageService = Guard.EnsureArgumentIsNotNull<ICompromisedBankCardStorageService>(storageService, nameof (storageService));
      this._purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull<PurchaseScenarioHolder>(purchaseScenarioHolder, nameof (purchaseScenarioHolder));
      string numberParam = parametersRetriever.ExtractParameter<string>("BankCardNumberParameter");
      this._shouldEnableRegularCheck = parametersRetriever.ExtractParameter<bool>("ShouldEnableRegularCheckParameter");
      // Built with the same callbacks and card number as the checker call; Check detaches it
      // before every new check.
      this._listener = new AccountsCheckListener(new Action<string, DetectedCompromisedAccountData>(this.OnSuccess), new Action<string, ResultCode>(this.OnFailure), numberParam);
      this.RetryCheckCommand = (ICommand) new DelegateCommand((Action) (() => this.RetryCheck()), (Func<bool>) (() => this.CanCheck()));
      this.CancelCheckCommand = (ICommand) new DelegateCommand((Action) (() => this.CancelCheck()));
      this._cardNumber = numberParam;
      this._progressBarTimer = new ProgressBarTimer(new Action(this.ProgressBarTick), new Action(this.TimerExpired), this._progressBarDelay, 0.99);
      this._waitEvent = new AutoResetEvent(false);
      // The check starts during construction, before any navigation context is stored; that
      // context is only needed once a result arrives.
      this.Check(numberParam);
    }

    public ICommand RetryCheckCommand { get; }

    public ICommand CancelCheckCommand { get; }

    public double CheckProgress
    {
      get => this._checkProgress;
      set => this.SetProperty<double>(ref this._checkProgress, value, nameof (CheckProgress));
    }

    public ListState ListState
    {
      get => this._listState;
      set
      {
        this._listState = value;
        this.RaisePropertyChanged("ListState");
        // Makes WPF re-query CanExecute, so RetryCheckCommand is disabled while Loading and
        // enabled again in any other state.
        CommandManager.InvalidateRequerySuggested();
      }
    }

    public CompromisedBankCardResultViewModel CheckResultViewModel
    {
      get => this._checkResultViewModel;
      set
      {
        this._checkResultViewModel = value;
        this.RaisePropertyChanged("CheckResultViewModel");
      }
    }

    /// <summary>
    /// Stores the context so that a result built later in FillResult can receive it; an already
    /// existing result view model gets it at once.
    /// </summary>
    public void OnNavigatedTo(NavigationContext context)
    {
      this.CheckResultViewModel?.OnNavigatedTo(context);
      this._purchaseScenarioHolder.LoadScenario(context);
      this._navigationContext = context;
    }

    /// <summary>
    /// Returns true for every context.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext context) => true;

    public void OnNavigatedFrom(NavigationContext context)
    {
      this.CheckResultViewModel?.OnNavigatedFrom(context);
    }

    private bool CanCheck() => this.ListState != ListState.Loading;

    private void FillResult(DetectedCompromisedAccountData breachReadData)
    {
      // Cancelled is checked here and again on the UI thread, because the user may cancel during
      // the half-second completion pause.
      if (this.ListState == ListState.Cancelled)
        return;
      Task.Factory.StartNew((Action) (() => this.CompletedCheckProgressBar())).ContinueOnUi((Action) (() =>
      {
        if (this.ListState == ListState.Cancelled)
          return;
        this._tracer.TraceInformation("Filling new breach read data");
        this.CheckResultViewModel = this._bankCardResultViewModelFactory.Create(breachReadData);
        this.ListState = ListState.Filled;
        // When the caller asked for regular checking, the command runs on the fresh result and its
        // just-enabled flag is cleared right after.
        if (this._shouldEnableRegularCheck)
        {
          this.CheckResultViewModel.EnableRegularCheckCommand.Execute();
          this.CheckResultViewModel.IsRegularCheckJustEnabled = false;
        }
        // Raised a second time because the enable command may have changed the result after the
        // setter already raised.
        this.RaisePropertyChanged("CheckResultViewModel");
        this.CheckResultViewModel.OnNavigatedTo(this._navigationContext);
      }));
    }

    private void RetryCheck() => this.Check(this._cardNumber);

    private void Check(string bankCardNumber)
    {
      // The stored _cardNumber keeps the untrimmed parameter, so a retry trims it again here.
      bankCardNumber = bankCardNumber.Trim();
      this._tracer.TraceInformation("Checking bank card " + bankCardNumber.ToSensitiveTracesRepresentation());
      this._listener.Detach();
      this.ListState = ListState.Loading;
      this._checkerService.CheckAccount(bankCardNumber, UserLoginType.BankCard, new Action<string, DetectedCompromisedAccountData>(this.OnSuccess), new Action<string, ResultCode>(this.OnFailure));
      // The timer starts after the request is sent; its expiry is what lets a success result
      // through.
      this._progressBarTimer.Start();
    }

    private void OnSuccess(
      string breachAccount,
      DetectedCompromisedAccountData compromisedAccountData)
    {
      this._tracer.TraceInformation("Compromised accounts V2 check success");
      Task.Factory.StartNew((Action) (() =>
      {
        // Blocks a pool thread until the timer expires or the user cancels, so a fast success is
        // still shown only after the progress delay, unless an earlier Set is still pending.
        this._waitEvent.WaitOne();
        this.FillResult(compromisedAccountData);
      }));
    }

    private void OnFailure(string breachAccount, ResultCode resultCode)
    {
      this._tracer.TraceInformation("Compromised accounts check failed");
      // Failure does not wait on the event, so an error can appear before the timer would have
      // expired.
      Task.Factory.StartNew((Action) (() => this.CompletedCheckProgressBar())).ContinueOnUi((Action) (() => this.ListState = ListState.Error));
    }

    /// <summary>
    /// Runs on a pool thread: it stops ticking, sets the bar to 1.0, then sleeps 0.5 s so the full
    /// bar is visible before the UI continuation runs.
    /// </summary>
    private void CompletedCheckProgressBar()
    {
      this.StopProgressBar();
      this.CheckProgress = 1.0;
      Thread.Sleep(this._earlyCompletionDelay);
    }

    private void StopProgressBar() => this._progressBarTimer.Stop();

    private void CancelCheck()
    {
      this.StopProgressBar();
      this.ListState = ListState.Cancelled;
      // Wakes a success path still waiting on the stopped timer; it then sees Cancelled and returns.
      this._waitEvent.Set();
      this._navigationService.GoBack();
    }

    /// <summary>
    /// Each tick adds the timer's per-tick increment to the current progress.
    /// </summary>
    private void ProgressBarTick() => this.CheckProgress += this._progressBarTimer.ProgressBarTick;

    /// <summary>
    /// Expiry is traced as an error and releases a success result waiting in OnSuccess.
    /// </summary>
    private void TimerExpired()
    {
      this._tracer.TraceError("Waiting timer expired");
      this._waitEvent.Set();
    }
  }
}
