/*
 * View model for one bank card entry in a list of checked accounts: it starts a check through the
 * checker service, or joins one already running, and shows a loading state meanwhile. The service
 * callbacks only record the outcome; the result is applied when the debounced progress-bar action
 * fires after its delay on the UI. On success the breaches are re-counted, the list state is
 * chosen from the counts and the list controller receives the old and new breach data; otherwise
 * the state becomes Error. Remove and navigation are disabled while loading.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Threading;
    using NorveVia.Kis.UI.CompromisedAccounts.Service;
    using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.MaskedInputConverters;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Throttlers;

    public sealed class BankCardOverview : AccountOverview
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedBankCard");

        private const UserLoginType LoginType = UserLoginType.BankCardNumber;

        private string _breachBankCardNumber;
        private DetectedCompromisedAccountData _compromisedAccountData;
        private CheckBankCardOverviewDescriptionMode _state;
        private readonly IBankCardOverviewListController _listController;
        private readonly ViewNavigator _viewNavigator;
        private readonly BankCardInputConverter _inputHelper;
        private readonly CompromisedAccountsCheckerService _checkerService;
        /// <summary>
        /// Written by OnSuccess and OnFailure and read by ProgressBarCompleteHandler; if the delay
        /// elapses while this is still None, the handler treats it as an error.
        /// </summary>
        private ProgressBarStatus _progressBarCurrentStatus = ProgressBarStatus.None;
        private readonly IDeferredAction _progressBarAction;

        public BankCardOverview(
            DetectedCompromisedAccountData data,
            IBankCardOverviewListController listController,
            ViewNavigator viewNavigator,
            BankCardInputConverter inputHelper,
            CompromisedAccountsCheckerService checkerService
            ) : base(data)
        {
            _listController = listController.EnsureArgumentIsNotNull();
            _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
            _inputHelper = inputHelper.EnsureArgumentIsNotNull();
            _checkerService = checkerService.EnsureArgumentIsNotNull();

            // Debouncer on the UI dispatcher: each Execute restarts the ProgressBarDelay wait, so
            // the handler runs once after the last call, and Cancel in Remove drops a pending run.
            _progressBarAction = DeferredActionFactory.CreateDebouncerOnUi(
                ProgressBarCompleteHandler,
                CompromisedAccountsConstants.ProgressBarDelay,
                DeferredActionOptions.None,
                DispatcherPriority.Normal
                );

            // Both commands are gated by CommandsAvailable, so they are unavailable while the
            // state is Loading.
            RemoveCommand = new(Remove, CommandsAvailable);
            GotoCheckResultCommand = new(GotoCheckResult, CommandsAvailable);

            // Attaching to a check already in progress shows the card as loading and starts the
            // delay, so the result is applied when it elapses.
            var attachSuccessfully = _checkerService.TryAttachListener(Login, LoginType, OnSuccess, OnFailure);
            if (attachSuccessfully)
            {
                ListState = CheckBankCardOverviewDescriptionMode.Loading;
                _progressBarAction.Execute();
            }
        }

        public bool RemoveAvailable => CommandsAvailable();

        public DelegateCommand RemoveCommand { get; }

        public DelegateCommand GotoCheckResultCommand { get; }

        public CheckBankCardOverviewDescriptionMode ListState
        {
            get => _state;
            set
            {
                // RemoveAvailable and IsLoading derive from _state, so they are raised only when
                // the value actually changes.
                if (SetProperty(ref _state, value))
                {
                    RaisePropertyChanged(nameof(RemoveAvailable));
                    RaisePropertyChanged(nameof(IsLoading));
                }
            }
        }

        public string MaskLogin => _inputHelper.Mask(Login);

        public bool IsLoading => _state == CheckBankCardOverviewDescriptionMode.Loading;

        public void Check()
        {
            ListState = CheckBankCardOverviewDescriptionMode.Loading;
            // Clears the outcome of an earlier check so it is not applied again; if no callback
            // arrives before the delay ends, the handler reports an error.
            _progressBarCurrentStatus = ProgressBarStatus.None;
            _checkerService.CheckAccount(Login, LoginType, OnSuccess, OnFailure);
            _progressBarAction.Execute();
        }

        /// <summary>
        /// Only breaches whose detailed data has not been read count, e.g. three breaches with one
        /// read give 2.
        /// </summary>
        protected override int CountUnread(IEnumerable<BreachReadData> breaches) =>
            breaches.Count(b => !b.IsDetailedDataRead);

        protected override void Update(string bankCardNumber, IList<BreachReadData> breaches)
        {
            base.Update(bankCardNumber, breaches);
            // TotalCount is set by base.Update, so that call must come first; e.g. two breaches
            // with IsCritical give FilledCritical, while zero breaches give Empty whatever
            // IsCritical is.
            ListState = TotalCount switch
            {
                > 0 when IsCritical => CheckBankCardOverviewDescriptionMode.FilledCritical,
                > 0 => CheckBankCardOverviewDescriptionMode.Filled,
                _ => CheckBankCardOverviewDescriptionMode.Empty,
            };
        }

        private void Remove()
        {
            // Cancelling the pending handler keeps a removed entry from updating itself or
            // notifying the list controller afterwards.
            _progressBarAction.Cancel();
            _progressBarCurrentStatus = ProgressBarStatus.None;
            _listController.Remove(this);
        }

        private void GotoCheckResult()
        {
            _viewNavigator.ShowCompromisedBankCardCheck(this);
        }

        /// <summary>
        /// Only stores the result; nothing visible changes until ProgressBarCompleteHandler runs.
        /// </summary>
        private void OnSuccess(string breachBankcCardNumber, DetectedCompromisedAccountData compromisedAccountData)
        {
            _breachBankCardNumber = breachBankcCardNumber;
            _compromisedAccountData = compromisedAccountData;
            _progressBarCurrentStatus = ProgressBarStatus.Success;
        }

        /// <summary>
        /// The result code is not kept, so every failure leads to the same Error state.
        /// </summary>
        private void OnFailure(string breachBankcCardNumber, ResultCode result)
        {
            _breachBankCardNumber = breachBankcCardNumber;
            _progressBarCurrentStatus = ProgressBarStatus.Error;
        }


        private void ProgressBarCompleteHandler()
        {
            Tracer.TraceInformation($"Bank card number {_breachBankCardNumber.ToSensitiveTracesRepresentation()} verification completed. Check status at the time of completion: {_progressBarCurrentStatus}");

            // Any status other than Success, including None, ends in the Error branch.
            if (_progressBarCurrentStatus == ProgressBarStatus.Success)
            {
                Tracer.TraceInformation($"overview {_breachBankCardNumber.ToSensitiveTracesRepresentation()} check success");

                InUiAsync(() =>
                {
                    Tracer.TraceInformation($"overview {_breachBankCardNumber.ToSensitiveTracesRepresentation()} updating breaches");

                    Update(_breachBankCardNumber, _compromisedAccountData.FoundBreaches);

                    // The old data is captured before the swap so the controller gets both the
                    // previous and the new result.
                    var previous = BreachData;
                    BreachData = _compromisedAccountData;
                    _listController.OnCheckComplete(this, previous, _compromisedAccountData);
                });

            }
            else
            {
                ListState = CheckBankCardOverviewDescriptionMode.Error;
                // On error the breach data is unchanged, so the controller receives the same value
                // as previous and current.
                _listController.OnCheckComplete(this, BreachData, BreachData);
            }
        }

        private bool CommandsAvailable() => !IsLoading;
    }
}
