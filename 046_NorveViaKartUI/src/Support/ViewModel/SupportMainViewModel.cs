/*
 * View model for the main support page. It shows the application version, hotfix and crypto module
 * type, and lets the user turn program tracing on or off and pick one of two trace levels. Edits
 * go to backing fields and are compared with a snapshot that Initialize takes from the trace
 * control service. Commit applies them and Discard rolls them back, and both are wired to the Save
 * and Cancel commands. The snapshot must exist before HasUncommitedChanges is read, so the
 * constructor calls Initialize last. The ID, machine and registration services are lazy and
 * resolved only when the IDs dialog is requested.
 */
#nullable enable
namespace NorveVia.Kart.UI.Support.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Input;
    using NorveVia.Kis.UI.MainWindow.Services;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Settings;
    using NorveVia.Kis.UI.Support.Services;
    using NorveVia.Kart.UI.Registration.Services;
    using NorveVia.Kart.UI.Support.Services;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Product;
    using NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray;
    using NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId;
    using NorveVia.Platform.NativeInterop.Eka.Product.Skip.Messages.SkipSettings;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
    using NorveVia.Platform.UI.Shell.MainWindow;
    using NorveVia.Platform.UI.Shell.MainWindow.Services;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Common.Services.Purchase.Scenarios;
    using NorveVia.UI.Core.Help;
    using NorveVia.UI.Core.Times;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.UiKit.Input;
    using NorveVia.UI.Framework.UiKit.Interactivity;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Settings;

    public sealed class SupportMainViewModel : BaseViewModel, ICommitableSettingsViewModel, IMainWindowVisualStateAware, ISettingsSavedNotificationDispatcher
    {
        private readonly OpenUrlInDefaultBrowser _openUrlService;
        private readonly ProductUrlProvider _productUrlProvider;
        private readonly TraceControlService _traceControlService;
        private readonly ISettingsSavedNotifier _settingsSavedNotifier;
        private readonly MainWindowVisualStateConfiguration _mainWndVisualStateAndSource;
        private readonly IClipboardService _clipboard;
        /// <summary>
        /// Value is first read in OnShowIds, so these services are created only when the IDs dialog
        /// is opened.
        /// </summary>
        private readonly Lazy<IInstallationIdProvider> _installationIdProvider;
        private readonly Lazy<IMachineIdService> _machineIdService;
        private readonly Lazy<IRegistrationService> _registrationService;

        /// <summary>
        /// Null until Initialize runs. After that it is replaced after each commit and after any
        /// failed enable or disable, so it tracks the service's state.
        /// </summary>
        private ProgramTraceInfo? _initialProgramTraceInfo;

        private bool _isTraceEnabled;

        private TraceLevel _traceLevel;

        public SupportMainViewModel(CryptoModuleType cryptoModuleType,
                                    IProductInformation productInformation,
                                    ISettingsSavedNotifier settingsSavedNotifier,
                                    OpenUrlInDefaultBrowser openUrlService,
                                    ProductUrlProvider productUrlProvider,
                                    ProductEnvironment productEnvironment,
                                    TraceControlService traceControlService,
                                    Lazy<IInstallationIdProvider> installationIdProvider,
                                    Lazy<IMachineIdService> machineIdService,
                                    Lazy<IRegistrationService> registrationService,
                                    IShellMainWindowNavigationController viewNavigator,
                                    SupportViewLauncher supportViewLauncher,
                                    IClipboardService clipboard)
          : base("Support")
        {
            // Defaults to empty so the property is non-null when no hotfix is installed.
            this.ProductHotfix = string.Empty;
            // The only levels offered to the user; Initialize also passes them to the trace
            // control service.
            this.TraceLevels = new[] {
              TraceLevel.kDetailedMask,
              TraceLevel.kMax
            };
            this.ShowIdsRequest = new InteractionRequest<IdsInteractionObject>();
            Guard.ArgumentIsNotNull(productInformation);
            Guard.ArgumentIsNotNull(productEnvironment);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(supportViewLauncher);
            this._openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
            this._productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            this._settingsSavedNotifier = Guard.EnsureArgumentIsNotNull(settingsSavedNotifier);
            this._traceControlService = Guard.EnsureArgumentIsNotNull(traceControlService);
            this._installationIdProvider = Guard.EnsureArgumentIsNotNull(installationIdProvider);
            this._machineIdService = Guard.EnsureArgumentIsNotNull(machineIdService);
            this._registrationService = Guard.EnsureArgumentIsNotNull(registrationService);
            // Requests the ActiveTile main-window state, with this view model as its source.
            this._mainWndVisualStateAndSource = new MainWindowVisualStateConfiguration(MainWindowVisualState.ActiveTile, this);
            this._clipboard = Guard.EnsureArgumentIsNotNull(clipboard);
            var productInformationData = default(ProductInformation);
            // A result other than sOk leaves the version empty and logs a warning instead of
            // failing construction.
            if (productInformation.Get(ref productInformationData) == ResultCode.sOk)
            {
                this.ApplicationVersion = productInformationData.ApplicationVersion;
            }
            else
            {
                this.Tracer.TraceWarning("Failed to get App version");
                this.ApplicationVersion = string.Empty;
            }
            var productHotfix = productEnvironment.ProductHotfix;
            // The assignment is also the condition: a null, empty or whitespace hotfix sets
            // IsAnyProductHotfix to false and leaves ProductHotfix empty.
            if (this.IsAnyProductHotfix = !string.IsNullOrWhiteSpace(productHotfix))
                this.ProductHotfix = productHotfix;
            this.CryptoModuleType = cryptoModuleType;
            this.ShowIds = new DelegateCommand(this.OnShowIds);
            this.ShowTermsAndConditions = new DelegateCommand(supportViewLauncher.ShowSupportTermsAndConditions);
            // Save and Cancel can run only while the edited values differ from the snapshot.
            this.Save = new ObservableCommand(this.Commit, () => this.HasUncommitedChanges);
            this.Cancel = new ObservableCommand(this.Discard, () => this.HasUncommitedChanges);
            this.ShowPremiumPage = new DelegateCommand(() => viewNavigator.ShowExtendProtectionPromoOrAccountPage(EmptyPurchaseScenario.Instance));
            this.InitHelpLinks();
            // Must stay last: Initialize reads TraceLevels and sets the snapshot that
            // HasUncommitedChanges dereferences.
            this.Initialize();
        }

        public string ApplicationVersion { get; }

        public CryptoModuleType CryptoModuleType { get; }

        public bool IsAnyProductHotfix { get; }

        public string? ProductHotfix { get; }

        public bool IsTraceEnabled
        {
            get => this._isTraceEnabled;

            // The callback also raises HasUncommitedChanges, because that derived flag depends on
            // this value.
            set => this.SetProperty(ref this._isTraceEnabled, value, () => this.RaisePropertyChanged("IsTraceEnabled", "HasUncommitedChanges"));
        }

        public IEnumerable<TraceLevel> TraceLevels { get; }

        public TraceLevel TraceLevel
        {
            get => this._traceLevel;

            // As with IsTraceEnabled, changing the level also refreshes HasUncommitedChanges.
            set => this.SetProperty(ref this._traceLevel, value, () => this.RaisePropertyChanged("TraceLevel", "HasUncommitedChanges"));
        }

        /// <summary>
        /// Compares against the snapshot from the last Initialize. E.g. snapshot enabled at kDetailedMask,
        /// user picks kMax: true; switching back to kDetailedMask: false.
        /// </summary>
        public bool HasUncommitedChanges => this.IsTraceEnabled != this._initialProgramTraceInfo!.IsEnabled || this.TraceLevel != this._initialProgramTraceInfo.TraceLevel;

        /// <summary>
        /// Always false because Commit runs synchronously.
        /// </summary>
        public bool SaveInProgress => false;

        /// <summary>
        /// These command properties start as null! and are assigned during construction, either in
        /// the constructor or in InitHelpLinks.
        /// </summary>
        public ICommand ShowHelp { get; private set; } = null!;

        public ICommand ShowForum { get; private set; } = null!;

        public ICommand ShowPremiumPage { get; private set; } = null!;

        public ICommand ShowTermsAndConditions { get; private set; } = null!;

        public ICommand ShowIds { get; private set; } = null!;

        public ICommand Save { get; private set; } = null!;

        public ICommand Cancel { get; private set; } = null!;

        public InteractionRequest<IdsInteractionObject> ShowIdsRequest { get; }

        private void InitHelpLinks()
        {
            this.ShowHelp = new DelegateCommand(() => HelpProvider.ShowHelpTopic(HelpProvider.HelpInfo.GetTopicId("SupportHelp")));
            // The runtime type name, here SupportMainViewModel, is passed to ForumLink as the item
            // path.
            string itemPath = this.GetType().Name;
            this.ShowForum = new DelegateCommand(() => this._openUrlService.OpenExternalUrl(this._productUrlProvider.ForumLink(itemPath), "Support"));
        }

        /// <summary>
        /// Applies the edited trace settings, takes a new snapshot and then notifies. For example,
        /// with a snapshot enabled on Tactical at kDetailedMask, picking kMax and saving runs
        /// DisableTraces, then EnableTraces with kMax, then Initialize.
        /// </summary>
        public void Commit()
        {
            if (!this.HasUncommitedChanges)
                return;
            // The target is set before NotifySettingsSaved so the notification goes to the main
            // window.
            this._settingsSavedNotifier.Target = SettingsSavedNotificationTarget.MainWindow;
            if (this.IsTraceEnabled)
            {
                // When tracing is already on the Tactical channel, it is switched off first so
                // that EnableTraces reapplies it with the new level.
                if (this._initialProgramTraceInfo!.ChannelId == ChannelId.Tactical)
                {
                    this.DisableTraces();
                    this.EnableTraces();
                }
                else
                    this.EnableTraces();
            }
            else
                this.DisableTraces();
            // Taking a new snapshot makes HasUncommitedChanges false again before listeners are
            // notified.
            this.Initialize();
            this._settingsSavedNotifier.NotifySettingsSaved();
        }

        /// <summary>
        /// Restores the snapshot values by writing the backing fields directly, which skips the
        /// setter callbacks. A single RaiseAllPropertiesChanged then refreshes every binding.
        /// </summary>
        public void Discard()
        {
            if (!this.HasUncommitedChanges)
                return;
            this._isTraceEnabled = this._initialProgramTraceInfo!.IsEnabled;
            this._traceLevel = this._initialProgramTraceInfo.TraceLevel;
            this.RaiseAllPropertiesChanged();
        }

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return this._mainWndVisualStateAndSource;
        }

        public SettingsSavedNotificationTarget GetTarget()
        {
            return SettingsSavedNotificationTarget.MainWindow;
        }

        private void Initialize()
        {
            // The snapshot is taken for the Tactical channel and the levels in TraceLevels.
            this._initialProgramTraceInfo = this._traceControlService.GetProgramTraceInfo(new ChannelId[] { ChannelId.Tactical }, this.TraceLevels.ToArray(), ChannelId.Tactical, TraceLevel.kDetailedMask);
            this.Tracer.TraceInformation($"Initial trace info: {this._initialProgramTraceInfo.Dump()}");
            // Writes the backing fields, not the properties, so no per-property notifications
            // fire; the single raise below covers them.
            this._isTraceEnabled = this._initialProgramTraceInfo.IsEnabled;
            this._traceLevel = this._initialProgramTraceInfo.TraceLevel;
            this.RaiseAllPropertiesChanged();
        }

        private void EnableTraces()
        {
            // Turns tracing on at the selected level for both the Tactical and UserService
            // channels.
            if (this._traceControlService.TryEnableTraces(this.TraceLevel, ChannelId.Tactical, ChannelId.UserService))
                return;
            this.Tracer.TraceMethodError("Failed", "EnableTraces");
            // On failure the snapshot and fields are reloaded so the page shows the tracing state
            // the service actually reports.
            this.Initialize();
        }

        private void DisableTraces()
        {
            if (this._traceControlService.TryDisableTraces())
                return;
            this.Tracer.TraceMethodError("Failed", "DisableTraces");
            // As with enabling, a failure reloads the real state instead of keeping the user's
            // edit.
            this.Initialize();
        }

        private void OnShowIds()
        {
            // If GetId fails, the ID stays Guid.Empty, a warning is logged and the dialog is still
            // shown.
            var installationId = Guid.Empty;
            if (!this._installationIdProvider.Value.GetId(ref installationId))
                this.Tracer.TraceWarning("Failed to get install id");
            // The activation code may be null; IdsInteractionObject then leaves it out of the
            // copied text.
            this.ShowIdsRequest.Raise(new IdsInteractionObject(this._clipboard, installationId.ToString(), this._machineIdService.Value.GetMachineId().ToString(), this._registrationService.Value.GetActivationCode()));
        }
    }
}
