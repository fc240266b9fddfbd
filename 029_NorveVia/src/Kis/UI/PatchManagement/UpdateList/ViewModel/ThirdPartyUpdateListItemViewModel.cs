/*
 * Backs one row in a list of third-party application updates. The constructor checks its inputs,
 * copies the update data, starts the icon and owner-account lookups, builds the prerequisite and
 * EULA collections and all commands, then maps the initial status. Later status changes arrive
 * through UpdateStatus. It turns each ExtendedUpdateStatus into a ThirdPartyUpdateStatus,
 * refreshes the self-blocking application info and re-raises dependent notifications. Actions that
 * need a dialog store it in _openedConfirmation, which their callbacks clear;
 * CloseAnyConfirmationRequestIfOpened, UI thread only, declines whatever is open. Soft close runs
 * on a background task and hands its result back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.BlockingApplication.Services;
using NorveVia.Kis.UI.BlockingApplication.ViewModel;
using NorveVia.Kis.UI.PatchManagement.General.ViewModel;
using NorveVia.Kis.UI.Services.PatchManagement;
using NorveVia.Kis.UI.Services.User;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
    [UiEventStatistics]
    public sealed class ThirdPartyUpdateListItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Mapped UI status; written only through the Status setter, which only UpdateStatus
        /// assigns.
        /// </summary>
        private ThirdPartyUpdateStatus _status;
        /// <summary>
        /// Latest raw status info; the error and interrupt-reason properties read from it, so it is
        /// replaced before Status is set.
        /// </summary>
        private ExtendedUpdateStatusInfo _statusInfo;
        private ImageSource _icon;

        /// <summary>
        /// Becomes true once the owner-account lookup completes.
        /// </summary>
        private bool _isOwnerAccountLoaded;
        /// <summary>
        /// Non-null only while Status is InstallFilesInUseSelf and the service reported exactly one
        /// blocking application; it decides which of the soft-close and terminate commands is
        /// enabled.
        /// </summary>
        private BlockingApplicationInfo _selfBlockingApplicationInfo;
        /// <summary>
        /// Dialog currently shown; null when none, and every confirm or decline callback below
        /// resets it to null.
        /// </summary>
        private ConfirmationObject? _openedConfirmation;

        private readonly ProductUpdateInformation _updateInformation;
        private readonly ThirdPartyUpdateService _updateService;
        private readonly ThirdPartyUpdateBlockingApplicationService _blockingApplicationService;
        private readonly IRestartControlFacade _restartControlFacade;
        /// <summary>
        /// When true, NotApplied updates carrying a restriction flag map to RestrictedByPolicy, and
        /// an invalid external EULA URL is logged at construction.
        /// </summary>
        private readonly bool _isPatchManagementRestricted;
        /// <summary>
        /// Owner account resolved asynchronously; its completion callback raises the
        /// account-related notifications.
        /// </summary>
        private readonly AsyncReadOnlyField<UserAccountInfo?> _accountInfoAsync;
        private readonly IAccountInfoRetriever _accountInfoRetriever;
        private readonly SafeApplicationIconRetriever _safeApplicationIconRetriever;
        /// <summary>
        /// Taken from the update info; decides between NotApplied and the admin-only or
        /// current-user-only statuses.
        /// </summary>
        private readonly bool _hasPermissions;
        /// <summary>
        /// Kept as concrete fields, unlike the other commands, so RaiseCanExecuteChanged can be
        /// called when status or closing state changes.
        /// </summary>
        private readonly DelegateCommand _softCloseSelfBlockingAppCommand;
        private readonly DelegateCommand _terminateSelfBlockingAppCommand;
        private readonly IIdentityProvider _identityProvider;
        /// <summary>
        /// True from the start of a soft close until its result is handled on the UI thread; it
        /// disables the soft-close command meanwhile.
        /// </summary>
        private bool _isClosingSelfBlockingApplication;

        public ThirdPartyUpdateListItemViewModel(ThirdPartyUpdateInfo updateInfo, ThirdPartyUpdateService updateService, IAccountInfoRetriever accountInfoRetriever,
                                                 SafeApplicationIconRetriever safeApplicationIconRetriever, ThirdPartyUpdateBlockingApplicationService blockingApplicationService,
                                                 IRestartControlFacade restartControlFacade, IIdentityProvider identityProvider,
                                                 bool isPatchManagementRestricted, ValidatorsFactory validatorsFactory)
        {
            Guard.ArgumentIsNotNull(updateInfo);
            // The nested objects are checked too, because _updateInformation and _statusInfo are
            // dereferenced unconditionally later.
            Guard.IsNotNull(updateInfo.UpdateInformation, $"{nameof(updateInfo.UpdateInformation)} must be not null");
            Guard.IsNotNull(updateInfo.StatusInfo, $"{nameof(updateInfo.StatusInfo)} must be not null");
            Guard.ArgumentIsNotNull(updateService);
            Guard.ArgumentIsNotNull(accountInfoRetriever);
            Guard.ArgumentIsNotNull(safeApplicationIconRetriever);
            Guard.ArgumentIsNotNull(blockingApplicationService);
            Guard.ArgumentIsNotNull(restartControlFacade);
            Guard.ArgumentIsNotNull(identityProvider);

            _updateInformation = updateInfo.UpdateInformation;
            _hasPermissions = updateInfo.HasPermissions;
            _updateService = updateService;
            _accountInfoRetriever = accountInfoRetriever;
            _safeApplicationIconRetriever = safeApplicationIconRetriever;
            _blockingApplicationService = blockingApplicationService;
            _restartControlFacade = restartControlFacade;
            _isPatchManagementRestricted = isPatchManagementRestricted;
            _identityProvider = identityProvider;

            // Built once and captured by both link commands' CanExecute and by the restriction
            // check at the end; it also null-checks validatorsFactory.
            UrlValidatorBuilder urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory).Url();

            // Fire-and-forget; FileIcon stays unset until the continuation assigns it.
            FillIconAcync(_updateInformation.IconFilePath);

            // Must run after _updateInformation and _accountInfoRetriever are assigned, since the
            // lookup reads both.
            _accountInfoAsync = CreateAccountInfoAsync();

            IEnumerable<UpdatePrerequisiteInfo> prerequisites = _updateInformation.Prerequisites.Prerequisites;
            // A null prerequisite list becomes an empty collection, so HasPrerequisites and
            // GetEulaCollection can iterate without null checks.
            Prerequisites = new ObservableCollection<UpdatePrerequisiteInfo>(prerequisites ?? Enumerable.Empty<UpdatePrerequisiteInfo>());
            // Needs Prerequisites already built, because prerequisite EULAs are appended after the
            // update's own.
            Eulas = GetEulaCollection(_updateInformation.Eulas, Prerequisites);

            ShowEulaCommand = new NavigateExternalCommand<ThirdPartyEulaViewModel>(ei => WebBrowserLauncher.OpenInDefaultBrowserAsync(Guard.EnsureArgumentIsNotNull(ei).Url));
            // Sends the current Status with ProductId as a one-element batch; CanExecute allows
            // only the listed statuses, so for example Downloading, Installing or Applied disable
            // it.
            StartUpdateCommand = new DelegateCommand(() => updateService.StartUpdates(new (ThirdPartyUpdateStatus, uint)[]
                                                    {
                                                        (Status, ProductId)
                                                    }), ()
                                                    => Status switch
                                                       {
                                                           ThirdPartyUpdateStatus.NotApplied => true,
                                                           ThirdPartyUpdateStatus.OnlyAdminCanInstall => true,
                                                           ThirdPartyUpdateStatus.DownloadFailed => true,
                                                           ThirdPartyUpdateStatus.InstallScheduled => true,
                                                           ThirdPartyUpdateStatus.MeteredConnection => true,
                                                           ThirdPartyUpdateStatus.InstallFailed => true,
                                                           ThirdPartyUpdateStatus.Cancelled => true,
                                                           _ => false
                                                       });
            SkipUpdateCommand = new DelegateCommand(SkipUpdate);
            SkipProductCommand = new DelegateCommand(SkipProduct);
            // The URL is validated on every CanExecute query, so an invalid vendor site leaves the
            // command disabled.
            OpenVendorSiteCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(_updateInformation.ProductInformation.VendorSite),
                                                                () => urlValidator.Validate(_updateInformation.ProductInformation.VendorSite) == UrlValidationError.Ok);
            OpenExternalEulaSiteCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(_updateInformation.ExternalEulaUrl),
                                                                      () => urlValidator.Validate(_updateInformation.ExternalEulaUrl) == UrlValidationError.Ok);
            CancelCommand = new DelegateCommand(Cancel);
            ShowBlockedApplicationsCommand = new DelegateCommand(ShowBlockedApplications);
            RebootCommand = new DelegateCommand(RebootOs);
            LearnMoreAboutNoPermissionCommand = new DelegateCommand(LearnMoreAboutNoPermission);
            // These two CanExecute rules are exclusive: soft close needs
            // CanSoftCloseSelfBlockingApp, while terminate needs self-blocking info with that flag
            // false.
            _softCloseSelfBlockingAppCommand = new DelegateCommand(SoftCloseSelfApplication, () => !IsClosingSelfBlockingApplication && CanSoftCloseSelfBlockingApp);
            _terminateSelfBlockingAppCommand = new DelegateCommand(TerminateSelfBlockingApplication, () => _selfBlockingApplicationInfo != null && !CanSoftCloseSelfBlockingApp);
            // Not awaited; the command returns as soon as the request is started.
            ContinueInstallationInBackgroundCommand = new DelegateCommand(() => _updateService.ContinueInstallationInBackgroundAsync(ProductId));

            // Each dialog kind has its own request object, raised by the matching action method
            // below.
            SkipUpdateConfirmationRequest = new ConfirmationRequest();
            SkipProductConfirmationRequest = new ConfirmationRequest();
            BlockingApplicationConfirmationRequest = new ConfirmationRequest();
            TerminateSelfBlockingAppConfirmationRequest = new ConfirmationRequest();
            NoPermissionConfirmationRequest = new ConfirmationRequest();
            CancelInstallationRequest = new ConfirmationRequest();
            TerminateInstallationRequest = new ConfirmationRequest();

            // Seeded before UpdateStatus, which reads _statusInfo.Status as the current status;
            // without it that read would hit null. The first trace therefore shows the same status
            // on both sides.
            _statusInfo = updateInfo.StatusInfo;
            // Runs last because it raises CanExecuteChanged on the command fields created above.
            UpdateStatus(updateInfo.StatusInfo);

            // Only logged; the item still builds, and the external EULA command is then simply
            // disabled.
            if (_isPatchManagementRestricted && urlValidator.Validate(_updateInformation.ExternalEulaUrl) != UrlValidationError.Ok)
            {
                TraceError("Patch management is restricted, but ExternalEulaUrl is bad. ExternalEulaUrl: {0}",
                           _updateInformation.ExternalEulaUrl ?? string.Empty);
            }
        }

        /// <summary>
        /// Exposes the mapped status; the setter raises its own change only when the value differs.
        /// </summary>
        public ThirdPartyUpdateStatus Status
        {
            get => _status;
            private set
            {
                if (!value.Equals(_status))
                {
                    _status = value;
                    RaisePropertyChanged();
                }

                // any prop, related to status
                RaisePropertyChanged(nameof(InstallationError));
                // Raised even when the status is unchanged, because _statusInfo may carry new
                // errors, e.g. a fresh InstallationError while still InstallFailed.
                RaisePropertyChanged(nameof(DownloadError));
                RaisePropertyChanged(nameof(IsInstalled));
            }
        }

        public ImageSource FileIcon
        {
            get => _icon;
            private set => SetProperty(ref _icon, value);
        }

        public uint ProductId => _updateInformation.ProductId;

        public string ProductName => _updateInformation.ProductInformation.ProductName;

        public string VendorName => _updateInformation.ProductInformation.VendorName;

        public string ProductVersion => _updateInformation.ProductInformation.ProductVersion;

        public string TargetVersion => _updateInformation.TargetVersion;

        public UInt64 DownloadSize => _updateInformation.DownloadSize;

        public bool IsCritical => _updateInformation.IsCritical;

        /// <summary>
        /// Filled once in the constructor: update EULAs first, then prerequisite EULAs.
        /// </summary>
        public ObservableCollection<ThirdPartyEulaViewModel> Eulas { get; }

        public ObservableCollection<UpdatePrerequisiteInfo> Prerequisites { get; }

        /// <summary>
        /// Read from the latest _statusInfo; notified by the Status setter.
        /// </summary>
        public Option<InstallationErrorInfo> InstallationError => _statusInfo.InstallationError;

        public Option<DownloadErrorInfo> DownloadError => _statusInfo.DownloadError;

        public InstallInterruptReason? InstallInterruptReason => _statusInfo.InterruptReason;

        /// <summary>
        /// True only for Applied.
        /// </summary>
        public bool IsInstalled => Status.Equals(ThirdPartyUpdateStatus.Applied);

        public bool HasPrerequisites => Prerequisites.Count > 0;

        public bool HasNoEula => Eulas.Count == 0;

        /// <summary>
        /// For a single EULA its type picks between the single link (UpdateEula) and the list
        /// (PrerequisiteEula); two or more always use the list.
        /// </summary>
        public bool HasTheOnlyOneEula => Eulas.Count == 1 && Eulas[0].EulaType == ThirdPartyEulaType.UpdateEula;

        public bool HasEulaList => Eulas.Count > 1 || Eulas.Count == 1 && Eulas[0].EulaType == ThirdPartyEulaType.PrerequisiteEula;

        public ThirdPartyEulaViewModel? FirstOrDefaultEula => Eulas.FirstOrDefault();

        /// <summary>
        /// Read through the async field; OwnerAccount and OwnerAccountImage are notified from its
        /// completion callback.
        /// </summary>
        public UserAccountInfo? OwnerAccount => _accountInfoAsync.Value;

        /// <summary>
        /// When no account is available a null icon path is passed to GetImage.
        /// </summary>
        public ImageSource? OwnerAccountImage => UserAccountIcon.GetImage(OwnerAccount?.Icon.IconPath);

        public bool IsOwnerAccountLoaded
        {
            get => _isOwnerAccountLoaded;
            private set => SetProperty(ref _isOwnerAccountLoaded, value);
        }

        /// <summary>
        /// CanCloseGracefully can be cleared after a failed soft close, which turns this false and
        /// enables the terminate command instead.
        /// </summary>
        public bool CanSoftCloseSelfBlockingApp => Status == ThirdPartyUpdateStatus.InstallFilesInUseSelf
                                                && _selfBlockingApplicationInfo is { CanCloseGracefully: true };

        /// <summary>
        /// The setter re-raises the soft-close CanExecute even when the value does not change.
        /// </summary>
        public bool IsClosingSelfBlockingApplication
        {
            get => _isClosingSelfBlockingApplication;
            private set
            {
                SetProperty(ref _isClosingSelfBlockingApplication, value);
                _softCloseSelfBlockingAppCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// All command properties are assigned once in the constructor.
        /// </summary>
        public ICommand? ShowEulaCommand { get; private set; }

        public ICommand? StartUpdateCommand { get; private set; }

        public ICommand? SkipUpdateCommand { get; private set; }

        public ICommand? SkipProductCommand { get; private set; }

        public ICommand? OpenVendorSiteCommand { get; private set; }

        public ICommand? OpenExternalEulaSiteCommand { get; private set; }

        public ICommand? CancelCommand { get; private set; }

        public ICommand? ShowBlockedApplicationsCommand { get; private set; }

        public ICommand? LearnMoreAboutNoPermissionCommand { get; private set; }

        public ICommand? RebootCommand { get; private set; }

        public ICommand SoftCloseSelfBlockingAppCommand => _softCloseSelfBlockingAppCommand;

        public ICommand TerminateSelfBlockingAppCommand => _terminateSelfBlockingAppCommand;

        public ICommand? ContinueInstallationInBackgroundCommand { get; private set; }

        /// <summary>
        /// Each request is created once in the constructor and reused for every dialog of that
        /// kind.
        /// </summary>
        public ConfirmationRequest SkipUpdateConfirmationRequest { get; private set; }

        public ConfirmationRequest SkipProductConfirmationRequest { get; private set; }

        public ConfirmationRequest BlockingApplicationConfirmationRequest { get; private set; }

        public ConfirmationRequest TerminateSelfBlockingAppConfirmationRequest { get; private set; }

        public ConfirmationRequest NoPermissionConfirmationRequest { get; private set; }

        public ConfirmationRequest CancelInstallationRequest { get; private set; }

        public ConfirmationRequest TerminateInstallationRequest { get; private set; }

        /// <summary>
        /// Dismisses the open dialog as declined (IsConfirmed false, then Handle) and forgets it;
        /// it does nothing when no dialog is open.
        /// </summary>
        public void CloseAnyConfirmationRequestIfOpened()
        {
            Guard.AssertIsUiThread();

            if (_openedConfirmation is not null)
            {
                _openedConfirmation.IsConfirmed = false;
                _openedConfirmation.Handle();
                _openedConfirmation = null;
            }
        }

        /// <summary>
        /// Entry point for every status change, including the initial one from the constructor.
        /// </summary>
        public void UpdateStatus(ExtendedUpdateStatusInfo statusInfo)
        {
            Guard.ArgumentIsNotNull(statusInfo);

            // The old status is captured before _statusInfo is overwritten so both can be traced.
            ExtendedUpdateStatus requestedStatus = statusInfo.Status, currentStatus = _statusInfo.Status;
            // Replaced before Status is assigned, so the notifications raised by the Status setter
            // read the new error values.
            _statusInfo = statusInfo;

            TraceInformation($"Requested update status from {currentStatus} -> {requestedStatus}");

            // NotApplied resolves in order: restricted with a restriction flag gives
            // RestrictedByPolicy; otherwise permission gives NotApplied; otherwise a blank UserSid
            // gives OnlyAdminCanInstall, else OnlyCurrentUserCanInstall. Names do not always pair
            // up, e.g. raw InstallScheduled becomes Installing and InterruptedSoReason becomes
            // InstallScheduled. NotInstalled, InterruptedExternalReason and unknown values throw,
            // leaving Status unchanged while _statusInfo has already been replaced.
            Status = requestedStatus switch
                     {
                         ExtendedUpdateStatus.NotApplied => UpdateHasRestrictions() ? ThirdPartyUpdateStatus.RestrictedByPolicy :
                                                            _hasPermissions ? ThirdPartyUpdateStatus.NotApplied :
                                                            string.IsNullOrWhiteSpace(_updateInformation.UserSid) ? ThirdPartyUpdateStatus.OnlyAdminCanInstall :
                                                            ThirdPartyUpdateStatus.OnlyCurrentUserCanInstall,
                         ExtendedUpdateStatus.DownloadScheduled => ThirdPartyUpdateStatus.Downloading,
                         ExtendedUpdateStatus.Corrupted => ThirdPartyUpdateStatus.DownloadFailed,
                         ExtendedUpdateStatus.Downloaded => ThirdPartyUpdateStatus.Downloaded,
                         ExtendedUpdateStatus.InstallScheduled => ThirdPartyUpdateStatus.Installing,
                         ExtendedUpdateStatus.InstallWaitBegin => ThirdPartyUpdateStatus.InstallWaitBegin,
                         ExtendedUpdateStatus.InstallFailed or ExtendedUpdateStatus.InterruptedError => ThirdPartyUpdateStatus.InstallFailed,
                         ExtendedUpdateStatus.InstallFileInUse => ThirdPartyUpdateStatus.InstallFilesInUse,
                         ExtendedUpdateStatus.InstallFileInUseSelfProduct => ThirdPartyUpdateStatus.InstallFilesInUseSelf,
                         ExtendedUpdateStatus.Applied => ThirdPartyUpdateStatus.Applied,
                         ExtendedUpdateStatus.InterruptedSoReason => ThirdPartyUpdateStatus.InstallScheduled,
                         ExtendedUpdateStatus.InterruptedMeteredConnection => ThirdPartyUpdateStatus.MeteredConnection,
                         ExtendedUpdateStatus.RebootRequired => ThirdPartyUpdateStatus.RebootRequired,
                         ExtendedUpdateStatus.None or ExtendedUpdateStatus.UnsupportedSoReason or ExtendedUpdateStatus.InterruptedUnsuitableBatteryTimeout => ThirdPartyUpdateStatus.WaitingForDownload,
                         ExtendedUpdateStatus.CancelScheduled => ThirdPartyUpdateStatus.Cancelling,
                         ExtendedUpdateStatus.Cancelled => ThirdPartyUpdateStatus.Cancelled,
                         ExtendedUpdateStatus.InstallTimeout => ThirdPartyUpdateStatus.InstallTimeout,
                         ExtendedUpdateStatus.NotInstalled or ExtendedUpdateStatus.InterruptedExternalReason => throw new ArgumentException($"{requestedStatus} state is not valid for {nameof(ThirdPartyUpdateListItemViewModel)}"),
                         _ => throw new UnexpectedValueException(requestedStatus)
                     };

            TraceInformation($"Status is updated from {currentStatus} to {Status}");

            // The self-blocking application is re-queried on every update in this status rather
            // than kept from an earlier call.
            if (Status == ThirdPartyUpdateStatus.InstallFilesInUseSelf)
            {
                IList<BlockingApplicationInfo> blockingApplications = _blockingApplicationService.GetBlockingApplications(ProductId);
                // The service is expected to report at most one application for the product's own
                // blocking state.
                Guard.Assert(blockingApplications.Count <= 1, "blockingApplication count for update in status InstallFileInUseSelf should be 1 or less", $"{nameof(blockingApplications)}.{nameof(blockingApplications.Count)} <= {1}");

                if (blockingApplications.Count == 0)
                {
                    TraceWarning("Blocking apps count is 0 but state is InstallFilesInUseSelf");
                    _selfBlockingApplicationInfo = null;
                }
                else
                {
                    // Reached only with exactly one element, so GuardedSingle takes it.
                    _selfBlockingApplicationInfo = blockingApplications.GuardedSingle();
                    TraceInformation("There is self blocking application {0} - {1}", _selfBlockingApplicationInfo.AppId, _selfBlockingApplicationInfo.Name);
                }
            }
            else
            {
                // Leaving the self-blocking state drops the info and resets the closing flag; a
                // pending soft-close result then sees the changed status and returns early.
                _selfBlockingApplicationInfo = null;
                IsClosingSelfBlockingApplication = false;
            }

            //any prop, related to self application blocking status
            RaisePropertyChanged(nameof(CanSoftCloseSelfBlockingApp));
            _softCloseSelfBlockingAppCommand.RaiseCanExecuteChanged();
            _terminateSelfBlockingAppCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Both conditions are required: e.g. RestrictedByPatchlist set while patch management is
        /// not restricted gives false.
        /// </summary>
        private bool UpdateHasRestrictions()
        {
            return _isPatchManagementRestricted &&
                   (_updateInformation.UpdateFlags.HasFlag(UpdateFlags.RestrictedByPatchlist) ||
                    _updateInformation.UpdateFlags.HasFlag(UpdateFlags.RestrictedByComponentState));
        }

        /// <summary>
        /// Confirming starts the skip without awaiting it; both callbacks clear the stored dialog.
        /// </summary>
        private void SkipUpdate()
        {
            TraceInformation("User ask for skip update");

            _openedConfirmation = new CommonUpdateConfirmation(this);

            SkipUpdateConfirmationRequest.Raise(_openedConfirmation,
                                                () => { _updateService.SkipUpdateAsync(ProductId); _openedConfirmation = null; },
                                                () => { _openedConfirmation = null; });
        }

        /// <summary>
        /// Same flow as SkipUpdate, but skips the whole product through SkipProductAsync.
        /// </summary>
        private void SkipProduct()
        {
            TraceInformation("User ask for skip product");

            _openedConfirmation = new CommonUpdateConfirmation(this);

            SkipProductConfirmationRequest.Raise(_openedConfirmation,
                                                 () => { _updateService.SkipProductAsync(ProductId); _openedConfirmation = null; },
                                                 () => { _openedConfirmation = null; });
        }

        /// <summary>
        /// Outside Installing and InstallTimeout the cancel is sent at once. During installation a
        /// dialog is shown first, and the SupportCancelation flag picks which dialog.
        /// </summary>
        private void Cancel()
        {
            TraceInformation("User ask for cancel. State {0}. Update support cancellation: {1}", Status, _updateInformation.UpdateFlags.HasFlag(UpdateFlags.SupportCancelation));

            if (Status != ThirdPartyUpdateStatus.Installing && Status != ThirdPartyUpdateStatus.InstallTimeout)
            {
                _updateService.CancelUpdateAsync(ProductId);
            }
            else if (_updateInformation.UpdateFlags.HasFlag(UpdateFlags.SupportCancelation))
            {
                _openedConfirmation = new CommonUpdateConfirmation(this);

                CancelInstallationRequest.Raise(_openedConfirmation,
                                                () => { _updateService.CancelUpdateAsync(ProductId); _openedConfirmation = null; },
                                                () => { _openedConfirmation = null; });
            }
            else
            {
                // The continue-in-background option is offered only when the update flag is set
                // and the service also allows it for this product.
                bool isAbleInBackground = _updateInformation.UpdateFlags.HasFlag(UpdateFlags.ContinueInBackground) && _updateService.CanContinueInstallationInBackground(ProductId);
                _openedConfirmation = new TerminateInstallationConfirmation(this, isAbleInBackground);

                TerminateInstallationRequest.Raise(_openedConfirmation,
                                                   () => { _updateService.CancelUpdateAsync(ProductId); _openedConfirmation = null; },
                                                   () => { _openedConfirmation = null; });
            }
        }

        /// <summary>
        /// Builds a new BlockingApplicationsViewModel on every call; confirming terminates all
        /// blocking applications of the product.
        /// </summary>
        private void ShowBlockedApplications()
        {
            TraceInformation("User ask for show blocking applications");

            _openedConfirmation = new BlockingApplicationsConfirmation(
                new BlockingApplicationsViewModel(ProductId, _blockingApplicationService, _safeApplicationIconRetriever, _identityProvider));

            BlockingApplicationConfirmationRequest.Raise(_openedConfirmation,
                                                         () => { _blockingApplicationService.TerminateAllBlockingApplications(ProductId); _openedConfirmation = null; },
                                                         () => { _openedConfirmation = null; });
        }

        private void SoftCloseSelfApplication()
        {
            // Copied into a local so the background work uses this instance even if UpdateStatus
            // replaces or clears the field.
            BlockingApplicationInfo blockingApp = _selfBlockingApplicationInfo;
            // Throws when there is no self-blocking info; the command's CanExecute normally
            // prevents this.
            Guard.ArgumentIsNotNull(blockingApp);
            Guard.Assert(blockingApp.CanCloseGracefully, "CanCloseGracefully should be true when soft close is called");

            TraceInformation("User ask for soft closing self blocking application");

            // Set before the task starts, so the soft-close command is disabled at once.
            IsClosingSelfBlockingApplication = true;

            TraceInformation("Start soft closing self blocking application async {0} - {1}", blockingApp.AppId, blockingApp.Name);
            // The blocking close call runs off the UI thread; its result is applied back on the UI
            // thread through InUiAsync.
            Task.Factory.StartNew(() =>
            {
                bool result = _blockingApplicationService.CloseBlockingApplication(ProductId, blockingApp.AppId);
                TraceInformation("Soft close application {0} - {1}. Result: {2}", blockingApp.AppId, blockingApp.Name, result);

                InUiAsync(() =>
                {
                    // If the status moved on during the close, UpdateStatus has already reset the
                    // state, so the result is ignored.
                    if (Status != ThirdPartyUpdateStatus.InstallFilesInUseSelf) return;

                    if (!result)
                    {
                        // Clears the flag on the shared instance, so CanSoftCloseSelfBlockingApp
                        // turns false and the terminate command turns on.
                        blockingApp.CanCloseGracefully = false;
                        // any prop, related to self application blocking status
                        RaisePropertyChanged(nameof(CanSoftCloseSelfBlockingApp));
                        _softCloseSelfBlockingAppCommand.RaiseCanExecuteChanged();
                        _terminateSelfBlockingAppCommand.RaiseCanExecuteChanged();
                    }

                    // On success the info is left unchanged; the next status update decides what
                    // is shown.
                    IsClosingSelfBlockingApplication = false;
                });
            });
        }

        /// <summary>
        /// Only allowed when graceful close is unavailable; on confirm it terminates all blocking
        /// applications of the product and only logs the result.
        /// </summary>
        private void TerminateSelfBlockingApplication()
        {
            BlockingApplicationInfo selfBlockingApplicationInfo = _selfBlockingApplicationInfo;
            Guard.ArgumentIsNotNull(selfBlockingApplicationInfo);
            Guard.Assert(!selfBlockingApplicationInfo.CanCloseGracefully, "CanCloseGracefully should be false when hard close is called");

            TraceInformation("User ask for terminate self blocking application");
            _openedConfirmation = new CommonUpdateConfirmation(this);

            TerminateSelfBlockingAppConfirmationRequest.Raise(_openedConfirmation,
                                                              () =>
                                                              {
                                                                  TraceInformation("Start terminate application {0} - {1}", selfBlockingApplicationInfo.AppId, selfBlockingApplicationInfo.Name);
                                                                  bool result = _blockingApplicationService.TerminateAllBlockingApplications(ProductId);
                                                                  TraceInformation("Terminate application {0} - {1}. Result: {2}", selfBlockingApplicationInfo.AppId, selfBlockingApplicationInfo.Name, result);
                                                                  _openedConfirmation = null;
                                                              },
                                                              () => { _openedConfirmation = null; });
        }

        /// <summary>
        /// Informational dialog: confirm and decline both just clear the stored dialog.
        /// </summary>
        private void LearnMoreAboutNoPermission()
        {
            TraceInformation("Show no permission confirmation");

            _openedConfirmation = new ConfirmationObject();

            NoPermissionConfirmationRequest.Raise(_openedConfirmation,
                                                  () => { _openedConfirmation = null; },
                                                  () => { _openedConfirmation = null; });
        }

        /// <summary>
        /// Single EULAs get no number, while multiple EULAs are numbered from 1. Example: two
        /// update EULAs and a prerequisite "X" with one EULA give (url1, 1), (url2, 2), (urlX,
        /// "X").
        /// </summary>
        private ObservableCollection<ThirdPartyEulaViewModel> GetEulaCollection(IList<EulaInformation>? updateEulas, IList<UpdatePrerequisiteInfo>? prerequisites)
        {
            var eulas = new ObservableCollection<ThirdPartyEulaViewModel>();

            if (updateEulas != null && updateEulas.Count > 0)
            {
                if (updateEulas.Count == 1)
                {
                    eulas.Add(new ThirdPartyEulaViewModel(updateEulas.GuardedSingle().EulaUrl));
                }
                else
                {
                    // The index is shifted by one so numbering starts at 1.
                    eulas.AddRange(updateEulas.Select((e, i) => new ThirdPartyEulaViewModel(e.EulaUrl, i + 1)));
                }
            }

            if (prerequisites != null)
            {
                foreach (UpdatePrerequisiteInfo prerequisite in prerequisites)
                {
                    if (prerequisite.Eulas != null && prerequisite.Eulas.Count > 0)
                    {
                        if (prerequisite.Eulas.Count == 1)
                        {
                            eulas.Add(new ThirdPartyEulaViewModel(prerequisite.Eulas.GuardedSingle().EulaUrl, prerequisite.ProductInformation.ProductName));
                        }
                        else
                        {
                            // Numbering restarts at 1 for each prerequisite and carries that
                            // prerequisite's product name.
                            eulas.AddRange(prerequisite.Eulas.Select((e, i) => new ThirdPartyEulaViewModel(e.EulaUrl, prerequisite.ProductInformation.ProductName, i + 1)));
                        }
                    }
                }
            }

            return eulas;
        }

        private void RebootOs()
        {
            TraceInformation("User ask for restart OS");
            _restartControlFacade.RestartOs();
        }

        /// <summary>
        /// The default large application icon is passed as the fallback factory; the resulting
        /// image is assigned on the UI thread.
        /// </summary>
        private void FillIconAcync(string? iconPath)
        {
            _safeApplicationIconRetriever.ExtractIconForApplicationAsync(iconPath, () => IconRetriever.DefaultApplicationIconLarge)
                                         .ContinueOnUi(imageSource => FileIcon = imageSource);
        }

        /// <summary>
        /// A blank UserSid resolves the admin account, otherwise the account for that SID; this
        /// matches the OnlyAdminCanInstall mapping in UpdateStatus.
        /// </summary>
        private AsyncReadOnlyField<UserAccountInfo?> CreateAccountInfoAsync()
        {
            return AsyncReadOnlyField<UserAccountInfo?>.FromAsync(() => string.IsNullOrWhiteSpace(_updateInformation.UserSid) ?
                                                                            _accountInfoRetriever.GetAdminAccountInfoAsync() :
                                                                            _accountInfoRetriever.GetUserAccountInfoAsync(_updateInformation.UserSid),
                                                                  () =>
                                                                  {
                                                                      // OwnerAccount and OwnerAccountImage are computed
                                                                      // getters, so their changes are raised by hand once
                                                                      // loading completes.
                                                                      IsOwnerAccountLoaded = true;
                                                                      RaisePropertyChanged(nameof(OwnerAccount));
                                                                      RaisePropertyChanged(nameof(OwnerAccountImage));
                                                                  });
        }

        /// <summary>
        /// The trace level is checked before formatting, so disabled levels skip string.Format
        /// entirely.
        /// </summary>
        private void TraceInformation(string format, params object?[]? args)
        {
            if (ComponentTracer.CanTraceInfo)
            {
                Tracer.TraceInformation(string.Format(AddTraceHeader(format), args));
            }
        }

        private void TraceWarning(string format, params object?[]? args)
        {
            if (ComponentTracer.CanTraceWarn)
            {
                Tracer.TraceWarning(string.Format(AddTraceHeader(format), args));
            }
        }

        /// <summary>
        /// Unlike the info and warning helpers, this formats the message first and adds the header
        /// afterwards.
        /// </summary>
        private void TraceError(string format, params object[] args)
        {
            if (ComponentTracer.CanTraceError)
            {
                Tracer.TraceError(AddTraceHeader(string.Format(format, args)));
            }
        }

        /// <summary>
        /// Prefixes messages with product id and name, e.g. "VM: 42 - App - text".
        /// </summary>
        private string AddTraceHeader(string format) => $"VM: {ProductId} - {ProductName} - {format}";

        /// <summary>
        /// One static tracer is shared by all instances of this view model.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(nameof(Tracers.PatchManagement));
    }
}
