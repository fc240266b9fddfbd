/*
 * Holds the list of phone numbers under regular check and runs a batch check over them. The
 * constructor loads the stored detected accounts into _detectedPhoneNumbers. It then calls
 * UpdatePhoneNumbers, which sorts, filters and re-creates PhoneNumberOverviews from that list.
 * CheckAllAsync starts Check on each overview and returns a task backed by
 * _checkAllCompletionSource. Each overview reports back through OnCheckComplete; once none is
 * still loading, the task completes, leak figures are recomputed and a UI statistics event is
 * sent. Remove drops an entry, unsets its regular check and rebuilds the overviews.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Services.CompromisedData.ListFilters;
using NorveVia.Kis.UI.Services.CompromisedData.ListLogic;
using NorveVia.Kis.UI.Services.CompromisedData.Storage;
using NorveVia.Kis.UI.UiFramework;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    [UiEventStatistics]
    public sealed class CompromisedPhoneNumberListViewModel : BaseViewModel, IPhoneNumberOverviewListController, ICompromisedDataStorage
    {
        private bool _isPhoneNumbersListEmpty;
        /// <summary>
        /// Non-null only while a check-all is in flight; CheckAllAsync, CanCheckAll and
        /// OnCheckComplete all rely on this.
        /// </summary>
        private TaskCompletionSource _checkAllCompletionSource;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly ICompromisedPhoneNumberStorageService _phoneNumbersStorageService;
        private readonly PhoneNumberOverviewFactory _phoneNumberOverviewFactory;
        private readonly CompromisedAccountsDataComparer _accountsDataComparer;
        /// <summary>
        /// Sorted and edited in place by UpdatePhoneNumbers, Remove and OnCheckComplete; the
        /// overviews are rebuilt from it.
        /// </summary>
        private readonly List<DetectedCompromisedAccountData> _detectedPhoneNumbers;
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedPhoneNumber");

        public CompromisedPhoneNumberListViewModel(KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender,
            ICompromisedPhoneNumberStorageService phoneNumbersStorageService, PhoneNumberOverviewFactory phoneNumberOverviewFactory,
            CompromisedAccountsDataComparer accountsDataComparer)
        {
            _phoneNumbersStorageService = phoneNumbersStorageService.EnsureArgumentIsNotNull();
            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull();
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull();
            _phoneNumberOverviewFactory = phoneNumberOverviewFactory.EnsureArgumentIsNotNull();
            _accountsDataComparer = accountsDataComparer.EnsureArgumentIsNotNull();
            _detectedPhoneNumbers = _phoneNumbersStorageService.GetAvailablePhoneNumbers().EnsureArgumentIsNotNull();
            UpdatePhoneNumbers();
            // The command discards the task returned by CheckAllAsync.
            CheckAllCommand = new DelegateCommand(() => CheckAllAsync(), CanCheckAll);
        }

        /// <summary>
        /// Recomputed only in UpdateLeksInformation, together with Logins and HasErrors.
        /// </summary>
        public int LeaksCount { get; private set; }

        public string[] Logins { get; private set; }

        public bool HasErrors { get; private set; }

        public DelegateCommand CheckAllCommand { get; }

        public ObservableCollection<PhoneNumberOverview> PhoneNumberOverviews { get; private set; }

        public bool IsPhoneNumbersListEmpty
        {
            get => _isPhoneNumbersListEmpty;
            set => SetProperty(ref _isPhoneNumbersListEmpty, value, "IsPhoneNumbersListEmpty");
        }

        public Task CheckAllAsync()
        {
            // Enforces that no check-all is already running before a new one starts.
            Guard.IsNull(_checkAllCompletionSource, "The check all compoletion source have to be null before checking.", "_checkAllCompletionSource");
            Tracer.TraceInformation("Started checking all phone numbers");
            // With no overviews, a completed task is returned and no completion source is created.
            if (PhoneNumberOverviews.IsEmpty())
            {
                return Task.CompletedTask;
            }
            _checkAllCompletionSource = new TaskCompletionSource();
            // The returned task completes only from OnCheckComplete, after every overview has
            // stopped loading.
            PhoneNumberOverviews.ForEach((Action<PhoneNumberOverview>) (vm => vm.Check()));
            // The source is now non-null, so this disables the command.
            CheckAllCommand.RaiseCanExecuteChanged();
            return _checkAllCompletionSource.Task;
        }

        private bool CanCheckAll()
        {
            // For example, with no check-all running but one overview still loading, the command
            // stays disabled.
            return !PhoneNumberOverviews.Any(vm => vm.IsLoading) && _checkAllCompletionSource == null;
        }

        void IPhoneNumberOverviewListController.Remove(PhoneNumberOverview phoneNumberOverview)
        {
            // The data object is marked None before it leaves both the list and the storage's
            // regular check. The rebuild then creates fresh overview objects.
            phoneNumberOverview.BreachData.CheckGroup = UserAccountCheckGroup.None;
            _detectedPhoneNumbers.Remove(phoneNumberOverview.BreachData);
            _phoneNumbersStorageService.UnsetRegularCheck(phoneNumberOverview.Login, UserLoginType.PhoneNumber);
            UpdatePhoneNumbers();
        }

        void IPhoneNumberOverviewListController.OnCheckComplete(PhoneNumberOverview vm, DetectedCompromisedAccountData oldData, DetectedCompromisedAccountData newData)
        {
            // When a check returns a different data object, that object replaces the old one in
            // the list. A same-reference result is already in the list.
            if (!ReferenceEquals(oldData, newData))
            {
                _detectedPhoneNumbers.Remove(oldData);
                _detectedPhoneNumbers.Add(newData);
            }

            // For example, with three overviews, the first two completions only refresh the
            // command state, and the third completes the task.
            if (PhoneNumberOverviews.All((Func<PhoneNumberOverview, bool>) (overview => !overview.IsLoading)))
            {
                TaskCompletionSource checkAllCompletionSource = _checkAllCompletionSource;
                // Reached when a single overview finishes outside a check-all, or after the task
                // already finished. In that case the event is not sent and the command state is
                // not refreshed.
                if (checkAllCompletionSource == null || checkAllCompletionSource.Task.IsCompleted)
                {
                    Tracer.TraceError("The check task completion source have to be initialized and task itself not completed");
                    return;
                }
                checkAllCompletionSource.SetResult();
                // Clearing the source after SetResult lets CanCheckAll turn true again.
                _checkAllCompletionSource = null;
                UpdateLeksInformation();
                // The event reports whether any leak was found. For example, LeaksCount 0 gives
                // NoLeaks.
                UiEvent uiEvent = _uiEventFactory.CreateCompomisedFeatureClickEvent(this, LeaksCount > 0 ? LeaksStatus.WithLeaks : LeaksStatus.NoLeaks);
                _uiEventSender.Send(uiEvent);
            }
            CheckAllCommand.RaiseCanExecuteChanged();
        }

        private void UpdatePhoneNumbers()
        {
            // OrderBy is stable, so the comparer's order survives among entries with equal logins.
            // The final order is by Login, with comparer order breaking ties.
            _detectedPhoneNumbers.Sort(_accountsDataComparer);
            IEnumerable<PhoneNumberOverview> source = _detectedPhoneNumbers.OrderBy<DetectedCompromisedAccountData, string>(
                (Func<DetectedCompromisedAccountData, string>) (accountData => accountData.Login)).Where(CompromisedOverviewFilters.RegularCheckAccountData)
                .Select(accountData => _phoneNumberOverviewFactory.CreatePhoneNumber(accountData, this));

            // A new collection is created on every call, so the explicit RaisePropertyChanged
            // below is what tells bindings about it.
            PhoneNumberOverviews = new ObservableCollection<PhoneNumberOverview>(source);
            IsPhoneNumbersListEmpty = PhoneNumberOverviews.IsEmpty();
            UpdateLeksInformation();
            RaisePropertyChanged("PhoneNumberOverviews");
        }

        private void UpdateLeksInformation()
        {
            // For example, overviews with unread counts 2, 0 and 1 give a LeaksCount of 3.
            LeaksCount = PhoneNumberOverviews.Sum(overview => overview.UnreadBreachCount);
            Logins = PhoneNumberOverviews.Select(overview => overview.MaskLogin).ToArray();
            // True if at least one overview is in the Error description mode.
            HasErrors = PhoneNumberOverviews.Any(overview => overview.ListState == CheckPhoneNumberOverviewDescriptionMode.Error);
        }
    }
}
