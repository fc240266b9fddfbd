/*
 * Wraps one weak setting reported by the native layer so the list can show it. The constructor
 * copies the rule id, status flags and last error from the info and derives one view state from
 * them. It also builds commands that call back into the per-user facade with that rule id.
 * Ignoring a setting and terminating its blocking applications go through confirmation requests,
 * so the facade or blocking-application service runs only after the view confirms. The flags are
 * computed once, at construction, and the list view model replaces these objects with new ones
 * when settings change.
 */
using NorveVia.Kis.UI.BlockingApplication.Services;
using NorveVia.Kis.UI.BlockingApplication.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Windows.Input;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    [UiEventStatistics]
    public sealed class WeakSettingInfoViewModel : BaseViewModel
    {
        private readonly WeakSettingsBlockingApplicationService _blockingApplicationService;
        private readonly WeakSettingsViewModelBuilder _vewModelBuilder;

        public WeakSettingInfoViewModel(
            WeakSettingInfo info, IWeakSettingsPerUserFacade weakSettingsPerUserFacade, OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider, WeakSettingsBlockingApplicationService blockingApplicationService, WeakSettingsViewModelBuilder vewModelBuilder)
        {
            Guard.ArgumentIsNotNull(info, nameof(info));
            Guard.ArgumentIsNotNull(weakSettingsPerUserFacade, nameof(weakSettingsPerUserFacade));
            Guard.ArgumentIsNotNull(vewModelBuilder, nameof(vewModelBuilder));
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
            Guard.ArgumentIsNotNull(blockingApplicationService, nameof(blockingApplicationService));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            // Items with status CouldNotBeFixed are rejected up front, and UpdateState has no view
            // state for them either.
            Guard.Argument(info.Status != WeakSettingStatus.CouldNotBeFixed, $"{nameof(info)}.{nameof(info.Status)} != WeakSettingStatus.CouldNotBeFixed");
            
            _blockingApplicationService = blockingApplicationService;
            _vewModelBuilder = vewModelBuilder;
            RuleId = info.Item.RuleId;
            // IsFixed must be assigned before IsImportant, which reads it.
            IsFixed = info.Status == WeakSettingStatus.Fixed;
            // An ignored setting still counts as fixable, and FixCommand's can-execute reads this
            // flag.
            CouldBeFixed = info.Status == WeakSettingStatus.NotFixed || info.Status == WeakSettingStatus.Ignored;
            // Only unfixed settings whose severity is not Low are marked important, so a High
            // severity item that is already Fixed gets IsImportant false.
            IsImportant = info.Severity != WeakSettingSeverity.Low && !IsFixed;
            // This must be set before UpdateState runs, because the error takes precedence over
            // the status there.
            LastOperationError = info.LastOperationError.ConvertResultToEnum();

            UpdateState(info.Status);

            // The facade is not stored in a field; each command captures it in its lambda.
            AddToIgnoreCommand = new DelegateCommand(() => IgnoreWeakSetting(weakSettingsPerUserFacade));
            FixCommand = new DelegateCommand(
                () => weakSettingsPerUserFacade.FixWeakSetting(RuleId),
                () => CouldBeFixed);
            RollbackCommand = new DelegateCommand(
                () => weakSettingsPerUserFacade.RollbackWeakSetting(RuleId),
                () => info.CouldBeRolledback);
            InfoCommand = new NavigateExternalCommand(() =>
            {
                // The help link is built from the rule id as a string and the runtime type name of
                // this view model.
                var url = productUrlProvider.HelpURLWeakSettings(RuleId.ToString(), GetType().Name);
                openUrlService.TryOpenUrl(url);
            });
            ShowBlockedApplicationsCommand = new DelegateCommand(ShowBlockedApplications);
        }

        public ConfirmationRequest BlockingApplicationConfirmationRequest { get; } = new ConfirmationRequest();

        public ConfirmationRequest IgnoreWeakSettingConfirmationRequest { get; } = new ConfirmationRequest();
        public ICommand FixCommand { get; private set; }
        public ICommand RollbackCommand { get; private set; }
        public ICommand ShowBlockedApplicationsCommand { get; private set; }
        public ICommand AddToIgnoreCommand { get; private set; }
        public ICommand InfoCommand { get; private set; }
        public bool IsFixed { get; private set; }
        public bool IsImportant { get; private set; }
        public bool CouldBeFixed { get; private set; }
        public uint RuleId { get; private set; }
        public ResultCode LastOperationError { get; private set; }

        public WeakSettingStates ViewState { get; private set; }

        /// <summary>
        /// Errors take precedence over the status, and the blocking-applications error takes
        /// precedence over the others. For example, status Fixed with error
        /// EKA_E_WEAKSETTINGS_HAS_BLOCKING_APPLICATIONS gives HasBlockingApplications, and any
        /// other result except sOk gives Error.
        /// </summary>
        private void UpdateState(WeakSettingStatus status)
        {
            if (LastOperationError == ResultCode.EKA_E_WEAKSETTINGS_HAS_BLOCKING_APPLICATIONS)
            {
                ViewState = WeakSettingStates.HasBlockingApplications;
            }
            else if (LastOperationError != ResultCode.sOk)
            {
                ViewState = WeakSettingStates.Error;
            }
            else
            {
                switch (status)
                {
                    case WeakSettingStatus.NotFixed:
                        ViewState = WeakSettingStates.NotFixed;
                        break;
                    case WeakSettingStatus.Fixed:
                        ViewState = WeakSettingStates.Fixed;
                        break;
                    case WeakSettingStatus.Ignored:
                        ViewState = WeakSettingStates.Ignored;
                        break;
                    case WeakSettingStatus.CouldNotBeFixed:
                        Guard.Fail("Status CouldNotBeFixed is not supported");
                        break;
                    default:
                        Guard.Fail("Unknown Status {0}. It is not supported", status);
                        break;
                }
            }
        }

        private void IgnoreWeakSetting(IWeakSettingsPerUserFacade weakSettingsPerUserFacade)
        {
            // The facade's ignore call is made only as the confirm callback. The admin flag passed
            // to the confirmation is read from the facade at the moment of the click.
            IgnoreWeakSettingConfirmationRequest.Raise(
                new IgnoreConfirmation(weakSettingsPerUserFacade.IsAdmin()),
                () => weakSettingsPerUserFacade.IgnoreWeakSetting(RuleId),
                null);
        }

        private void ShowBlockedApplications()
        {
            // A fresh blocking-applications view model for this rule is built on every show, and
            // terminating all of them happens only when the user confirms.
            BlockingApplicationConfirmationRequest.Raise(
                new BlockingApplicationsConfirmation(_vewModelBuilder.CreateBlockingApplicationsViewModel(RuleId)),
                () => _blockingApplicationService.TerminateAllBlockingApplications(RuleId),
                null);
        }
    }
}
