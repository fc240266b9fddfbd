namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Threading;
    using NorveVia.Kis.UI.CompromisedAccounts.Service;
    using NorveVia.Kis.UI.CompromisedAccounts.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.MaskedInputConverters;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Threading.Throttlers;

    /// <summary>
    /// Overview of one phone number under regular checking, in the way of the bank card overview:
    /// runs leak checks, holds the result until the progress delay elapses, then publishes it to
    /// the list.
    /// </summary>
    public sealed class PhoneNumberOverview : AccountOverview
    {
        private static readonly ComponentTracer PhoneTracer = ComponentTracer.Get("CompromisedPhoneNumber");

        private const UserLoginType LoginType = UserLoginType.PhoneNumber;

        private string _breachPhoneNumber;
        private DetectedCompromisedAccountData _compromisedAccountData;
        private CheckPhoneNumberOverviewDescriptionMode _state;
        private readonly IPhoneNumberOverviewListController _listController;
        private readonly PhoneNumberInputConverter _inputHelper;
        private readonly CompromisedAccountsCheckerService _checkerService;
        private ProgressBarStatus _progressBarCurrentStatus = ProgressBarStatus.None;
        private readonly IDeferredAction _progressBarAction;

        public PhoneNumberOverview(
            DetectedCompromisedAccountData data,
            IPhoneNumberOverviewListController listController,
            PhoneNumberInputConverter inputHelper,
            CompromisedAccountsCheckerService checkerService)
            : base(data)
        {
            _listController = listController.EnsureArgumentIsNotNull();
            _inputHelper = inputHelper.EnsureArgumentIsNotNull();
            _checkerService = checkerService.EnsureArgumentIsNotNull();

            _progressBarAction = DeferredActionFactory.CreateDebouncerOnUi(
                ProgressBarCompleteHandler,
                CompromisedAccountsConstants.ProgressBarDelay,
                DispatcherPriority.Normal);

            // A check of this number already in progress shows it as loading.
            if (_checkerService.TryAttachListener(Login, LoginType, OnSuccess, OnFailure))
            {
                ListState = CheckPhoneNumberOverviewDescriptionMode.Loading;
                _progressBarAction.Execute();
            }
        }

        public CheckPhoneNumberOverviewDescriptionMode ListState
        {
            get => _state;
            set
            {
                if (SetProperty(ref _state, value))
                {
                    RaisePropertyChanged(nameof(IsLoading));
                }
            }
        }

        public string MaskLogin => _inputHelper.Mask(Login);

        public bool IsLoading => _state == CheckPhoneNumberOverviewDescriptionMode.Loading;

        public void Check()
        {
            ListState = CheckPhoneNumberOverviewDescriptionMode.Loading;
            _progressBarCurrentStatus = ProgressBarStatus.None;
            _checkerService.CheckAccount(Login, LoginType, OnSuccess, OnFailure);
            _progressBarAction.Execute();
        }

        protected override int CountUnread(IEnumerable<BreachReadData> breaches) =>
            breaches.Count(b => !b.IsDetailedDataRead);

        protected override void Update(string phoneNumber, IList<BreachReadData> breaches)
        {
            base.Update(phoneNumber, breaches);
            ListState = TotalCount switch
            {
                > 0 when IsCritical => CheckPhoneNumberOverviewDescriptionMode.FilledCritical,
                > 0 => CheckPhoneNumberOverviewDescriptionMode.Filled,
                _ => CheckPhoneNumberOverviewDescriptionMode.Empty,
            };
        }

        private void OnSuccess(string breachPhoneNumber, DetectedCompromisedAccountData compromisedAccountData)
        {
            _breachPhoneNumber = breachPhoneNumber;
            _compromisedAccountData = compromisedAccountData;
            _progressBarCurrentStatus = ProgressBarStatus.Success;
        }

        private void OnFailure(string breachPhoneNumber, ResultCode result)
        {
            _breachPhoneNumber = breachPhoneNumber;
            _progressBarCurrentStatus = ProgressBarStatus.Error;
        }

        private void ProgressBarCompleteHandler()
        {
            PhoneTracer.TraceInformation($"Phone number {_breachPhoneNumber.ToSensitiveTracesRepresentation()} verification completed. Check status at the time of completion: {_progressBarCurrentStatus}");

            // Anything but Success, including no answer before the delay ended, is an error.
            if (_progressBarCurrentStatus == ProgressBarStatus.Success)
            {
                InUiAsync(() =>
                {
                    Update(_breachPhoneNumber, _compromisedAccountData.FoundBreaches);

                    var previous = BreachData;
                    BreachData = _compromisedAccountData;
                    _listController.OnCheckComplete(this, previous, _compromisedAccountData);
                });
            }
            else
            {
                ListState = CheckPhoneNumberOverviewDescriptionMode.Error;
                _listController.OnCheckComplete(this, BreachData, BreachData);
            }
        }
    }
}
