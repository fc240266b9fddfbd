/*
 * Backs the rules-edit window for one application or application group. It opens an isolated
 * application control session, builds the tab view models that edit that application or group, and
 * then saves or discards the session's changes. Session events arrive through a weakly referenced
 * callback proxy, forward changes to the matching tabs and set CanCommit. Tabs are built after the
 * constructor returns, on the UI dispatcher, so Tabs stays empty and the tab properties stay null
 * until then; the callbacks use null checks for this reason. Commit applies exclusion settings
 * first, then saves the session, and closes the window only if the save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.ApplicationControl.Plugin.Addin;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications;
using NorveVia.Kis.UI.Services.MessageBox;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.UI.ApplicationControl.Factory;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.UI.Services.ApplicationControl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Controls.HyperlinkSequenceControl;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    [UiEventStatistics(Send = Send.OnShowAndClose, StatisticsFeature = UiStatisticsFeature.HipsSettingApplicationRules)]
    public sealed class ApplicationRulesEditViewModel : BaseViewModel, IApplicationControlSessionCallback, IUnknownInterface
    {
        /// <summary>
        /// Holds only a weak reference to this instance, so the session's callback does not keep
        /// the view model alive. ClosingCommand clears this field.
        /// </summary>
        private ApplicationControlSessionCallbackWeakProxy _callbackProxy;
        private ApplicationRulesEditGroupTabViewModel _groupTabViewModel;
        private ApplicationRulesEditFileTabViewModel _fileTabViewModel;
        private ApplicationRulesEditFilesAndRegistryRulesTabViewModel _filesAndFilesAndRegistryRulesTabViewModel;
        private ApplicationRulesEditPermissionTabViewModel _permissionTabViewModel;
        private ApplicationRulesEditNetworkRulesTabOverFacadeViewModel _networkRulesTabViewModel;
        private ApplicationRulesEditExcludesTabViewModel _excludesTabViewModel;
        private ApplicationRulesEditHistoryTabViewModel _historyTabViewModel;
        /// <summary>
        /// Starts false and becomes true on the first change reported by the session or by the
        /// excludes tab; nothing in this class sets it back to false.
        /// </summary>
        private bool _canCommit;
        private BaseViewModel _selectedTab;

        private readonly Application _application;
        private readonly IApplicationControlSession _session;

        private readonly AsyncReadOnlyField<ImageSource> _fileIconAsync;
        /// <summary>
        /// Must hold a value for applications, which the constructor asserts. For groups it may be
        /// empty and is never read, because the excludes and history tabs are only built for
        /// non-group applications.
        /// </summary>
        private readonly NorveVia.UI.Framework.Eka.Optional.Option<ApplicationInfo> _applicationInfoOption;
        private readonly OptionalService<IPermissionTabViewModelUpdater> _permissionTabViewModelUpdater;

        public ObservableCollection<BaseViewModel> Tabs { get; } = new ObservableCollection<BaseViewModel>();

        public ApplicationRulesEditViewModel(Application application,
            Func<WeakReference<IApplicationControlSessionCallback>, ApplicationControlSessionCallbackWeakProxy> callbackFactory,
            IApplicationControlSessionFactory applicationControlSessionFactory,
            IApplicationInfoProvider applicationInfoProvider, IPlatformViewNavigator viewNavigator,
            IApplicationRulesEditTabViewModelFactory applicationRulesEditTabViewModelFactory,
            bool startWithNetworkRules,
            NorveVia.UI.Framework.Eka.Optional.Option<ApplicationInfo> applicationInfoOption,
            HipsAvailabilityChecker hipsAvailabilityChecker,
            OptionalService<IPermissionTabViewModelUpdater> permissionTabViewModelUpdater)
            : base("ApplicationControl")
        {
            Guard.ArgumentIsNotNull(callbackFactory);
            Guard.ArgumentIsNotNull(applicationControlSessionFactory);
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(applicationRulesEditTabViewModelFactory);
            Guard.ArgumentIsNotNull(hipsAvailabilityChecker);

            _application = Guard.EnsureArgumentIsNotNull(application);
            _applicationInfoOption = Guard.EnsureArgumentIsNotNull(applicationInfoOption);
            _permissionTabViewModelUpdater = Guard.EnsureArgumentIsNotNull(permissionTabViewModelUpdater);

            IsHipsAvailable = hipsAvailabilityChecker.IsHipsAvailable;

            // The proxy has to exist before the session is created, because the session is created
            // with it as its callback.
            _callbackProxy = callbackFactory(new WeakReference<IApplicationControlSessionCallback>(this));
            _session = applicationControlSessionFactory.CreateIsolatedSession(_callbackProxy);

            StartWithNetworkRules = startWithNetworkRules;
            // The factory receives the session here, before InitializeTabs uses the factory to
            // create the tabs.
            applicationRulesEditTabViewModelFactory.SetApplicationControlSession(_session);

            // Starts as an empty collection, so bindings see a non-null LaunchChain for groups and
            // for applications that are not launch chains; InitializeLaunchChain replaces it.
            LaunchChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(new ObservableCollection<HyperlinkViewModel>());

            if (IsGroup)
            {
                CustomGroupName = _application.Name;
                // A name that parses as a HipsGroup value is a predefined group. Any other name is
                // custom, and Group keeps the enum's default value; for example, a name that
                // matches no member gives IsCustomGroupName true.
                IsCustomGroupName = !Enum.TryParse(_application.Name, out HipsGroup group);
                Group = group;

                // The icon is produced by the delegate, and the second delegate raises a FileIcon
                // change so bindings can pick up the value.
                _fileIconAsync = AsyncReadOnlyField<ImageSource>.FromSync(() => IconRetriever.GetDefaultFolderIcon(), () => RaisePropertyChanged(nameof(FileIcon)));
            }
            else
            {
                IsLaunchChain = _application.IsLaunchChain();
                if (IsLaunchChain)
                {
                    InitializeLaunchChain(_application, applicationInfoProvider, viewNavigator);
                }

                // Applications require application info, because the icon path, the file name and
                // the excludes and history tabs all read applicationInfoOption.Value.
                Guard.Assert(applicationInfoOption.HasValue, "applicationInfoOption.HasValue");
                _fileIconAsync = AsyncReadOnlyField<ImageSource>.FromSync(() => IconRetriever.GetIcon(applicationInfoOption.Value.ExecModuleInfo.Path), () => RaisePropertyChanged(nameof(FileIcon)));
                FileName = applicationInfoOption.Value.GetApplicationName();
            }

            CommitCommand = new DelegateCommand(Commit);
            CancelCommand = new DelegateCommand(Close);
            // Drops this view model's own reference to the callback proxy when the window closes;
            // the session is not closed here.
            ClosingCommand = new DelegateCommand(() =>
            {
                _callbackProxy = null;
                Tracer.TraceInformation("Dispose and remove session callback proxy on application rules edit closing");
            });

            ConfirmSystemApplicationChanges = new ConfirmationRequest<SystemApplicationChangesConfirmation>();
            ApplicationWasMovedOrRemovedNotification = new InteractionRequest();

            // Deferred to the dispatcher, so the constructor returns before any tab exists.
            InitializeTabsAsync(applicationRulesEditTabViewModelFactory);
        }

        public bool IsHipsAvailable { get; }

        public bool StartWithNetworkRules { get; set; }

        public ICommand CancelCommand { get; }

        public ICommand CommitCommand { get; }

        public ICommand ClosingCommand { get; }

        public bool CanCommit
        {
            get => _canCommit;
            set => SetProperty(ref _canCommit, value);
        }

        public bool IsGroup => _application.IsGroup;

        /// <summary>
        /// Gates the excludes and history tabs, which need both a single application and HIPS.
        /// </summary>
        public bool IsApplicationAndAvailable => !IsGroup && IsHipsAvailable;

        public bool CloseRequested { get; private set; }

        public bool IsLaunchChain { get; }

        public ReadOnlyObservableCollection<HyperlinkViewModel> LaunchChain { get; private set; }

        public ImageSource FileIcon => _fileIconAsync.Value;

        public string FileName { get; }

        public bool IsCustomGroupName { get; }

        public string CustomGroupName { get; set; }

        public HipsGroup Group { get; }

        public BaseViewModel SelectedTab
        {
            get => _selectedTab;
            set => SetProperty(ref _selectedTab, value);
        }

        public ApplicationRulesEditGroupTabViewModel GroupTabViewModel
        {
            get => _groupTabViewModel;
            private set => SetProperty(ref _groupTabViewModel, value);
        }

        public ApplicationRulesEditFileTabViewModel FileTabViewModel
        {
            get => _fileTabViewModel;
            private set => SetProperty(ref _fileTabViewModel, value);
        }

        public ApplicationRulesEditFilesAndRegistryRulesTabViewModel FilesAndRegistryRulesTabViewModel
        {
            get => _filesAndFilesAndRegistryRulesTabViewModel;
            private set => SetProperty(ref _filesAndFilesAndRegistryRulesTabViewModel, value);
        }

        public ApplicationRulesEditPermissionTabViewModel PermissionTabViewModel
        {
            get => _permissionTabViewModel;
            private set => SetProperty(ref _permissionTabViewModel, value);
        }

        public ApplicationRulesEditNetworkRulesTabOverFacadeViewModel NetworkRulesTabViewModel
        {
            get => _networkRulesTabViewModel;
            private set => SetProperty(ref _networkRulesTabViewModel, value);
        }

        public ApplicationRulesEditExcludesTabViewModel ExcludesTabViewModel
        {
            get => _excludesTabViewModel;
            private set => SetProperty(ref _excludesTabViewModel, value);
        }

        public ApplicationRulesEditHistoryTabViewModel HistoryTabViewModel
        {
            get => _historyTabViewModel;
            private set => SetProperty(ref _historyTabViewModel, value);
        }

        /// <summary>
        /// Rule changes reach the permission and files-and-registry tabs only when HIPS is
        /// available, since those tabs are only created then. Without HIPS, the change is accepted
        /// but CanCommit is not set.
        /// </summary>
        bool IApplicationControlSessionCallback.OnRulesChanged(IList<RuleChange> rulesChanges)
        {
            if (IsHipsAvailable)
            {
                _permissionTabViewModel?.RulesChanged(rulesChanges);
                _filesAndFilesAndRegistryRulesTabViewModel?.RulesChanged(rulesChanges);
                CanCommit = true;
            }

            return true;
        }

        /// <summary>
        /// This session is not expected to report application-list changes, so such a change
        /// throws.
        /// </summary>
        bool IApplicationControlSessionCallback.OnApplicationsChanged(IList<ApplicationChange> applicationChange) =>
            throw new NotSupportedException();

        /// <summary>
        /// No tab consumes resource changes; the change only enables commit.
        /// </summary>
        bool IApplicationControlSessionCallback.OnResourcesChanged(IList<ResourceChange> resourceChange)
        {
            CanCommit = true;
            return true;
        }

        bool IApplicationControlSessionCallback.OnFirewallRulesChanged(IList<FirewallRuleChange> firewallRuleChange)
        {
            _networkRulesTabViewModel?.OnRulesChanged(firewallRuleChange);
            CanCommit = true;

            return true;
        }

        /// <summary>
        /// Packet rule changes are not forwarded to the network tab; they only enable commit.
        /// </summary>
        bool IApplicationControlSessionCallback.OnPacketRulesChanged(IList<FirewallPacketRuleChange> changes)
        {
            CanCommit = true;
            return true;
        }

        bool IApplicationControlSessionCallback.OnSettingsApplied(int result) => true;

        public T QueryInterface<T>() => throw new NotSupportedException();

        public ConfirmationRequest<SystemApplicationChangesConfirmation> ConfirmSystemApplicationChanges { get; private set; }

        public InteractionRequest ApplicationWasMovedOrRemovedNotification { get; private set; }


        private void InitializeTabsAsync(IApplicationRulesEditTabViewModelFactory applicationRulesEditTabViewModelFactory)
        {
            // Input priority lets the constructor and any pending work finish before the tabs are
            // created.
            InUiAsync(() => InitializeTabs(applicationRulesEditTabViewModelFactory), DispatcherPriority.Input);
        }

        private void InitializeTabs(IApplicationRulesEditTabViewModelFactory factory)
        {
            if (IsGroup)
            {
                GroupTabViewModel = factory.CreateGroupTabViewModel(_application);
            }
            else
            {
                FileTabViewModel = factory.CreateFileTabViewModel(_application);
                if (IsApplicationAndAvailable)
                {
                    ExcludesTabViewModel = factory.CreateExcludesTabViewModel(_applicationInfoOption.Value);
                    // Exclusions are committed through the excludes tab itself, not through the
                    // session, so their changes must set CanCommit on their own.
                    ExcludesTabViewModel.ExcludesSettingsChanged += (s, e) => CanCommit = true;
                    HistoryTabViewModel = factory.CreateHistoryTabViewModel(_applicationInfoOption.Value);
                }
            }

            if (IsHipsAvailable)
            {
                FilesAndRegistryRulesTabViewModel = factory.CreateFilesAndRegistryRulesTabViewModel(_application);
                PermissionTabViewModel = factory.CreatePermissionTabViewModel(_application, _permissionTabViewModelUpdater);
            }

            NetworkRulesTabViewModel = factory.CreateNetworkRulesTabOverFacadeViewModel(_application);

            // The tab order is fixed and tabs that were not created stay null and are filtered
            // out. For example, a group without HIPS yields only the group tab and the network
            // tab, while an application with HIPS yields file, files-and-registry, permission,
            // network, excludes and history tabs.
            var innerTabs = new List<BaseViewModel>
            {
                GroupTabViewModel,
                FileTabViewModel,
                FilesAndRegistryRulesTabViewModel,
                PermissionTabViewModel,
                NetworkRulesTabViewModel,
                ExcludesTabViewModel,
                HistoryTabViewModel,
            };

            Tabs.Clear();
            Tabs.AddRange(innerTabs.WhereNotNull());

            if (StartWithNetworkRules)
            {
                // The network tab is selected whatever its position in Tabs.
                SelectedTab = NetworkRulesTabViewModel;
            }
            else
            {
                // Selects the first tab in the fixed order, which is the group tab for groups or
                // the file tab for applications when the factory returned one.
                SelectedTab = Tabs.First();
            }
        }

        private void InitializeLaunchChain(Application application,
            IApplicationInfoProvider applicationInfoProvider, IPlatformViewNavigator viewNavigator)
        {
            // The first id in the chain is this application itself and is skipped. For a chain [A,
            // B, C] opened for A, links are built for B and C. ToArray keeps the ids in one array
            // that both the lookup and the Zip read.
            var subApplicationIdsWithoutSelf = application.LaunchChain.Skip(1).ToArray();
            var launchChain = new ObservableCollection<HyperlinkViewModel>();
            // Zip pairs each lookup result with its id by position. An id without application info
            // gets a link with an empty name, but its action still navigates by id.
            launchChain.AddRange(subApplicationIdsWithoutSelf
                .Select(applicationId => applicationInfoProvider.TryGetApplicationInfo(applicationId))
                .Zip(subApplicationIdsWithoutSelf, (applicationInfoOption, applicationId) => new { applicationId, applicationInfoOption })
                .Select(zip => new HyperlinkViewModel(
                    name: zip.applicationInfoOption.Lift(ApplicationInfoExtension.GetApplicationName).GetStringOrEmpty(),
                    action: () =>
                    {
                        // Navigation fails when the application can no longer be opened by id; the
                        // user is then notified instead.
                        if (!viewNavigator.TryShowApplicationRulesEdit(zip.applicationId))
                        {
                            ApplicationWasMovedOrRemovedNotification.Raise();
                        }
                    })));
            LaunchChain = new ReadOnlyObservableCollection<HyperlinkViewModel>(launchChain);
        }

        private void Close()
        {
            // The setter is private and not routed through SetProperty, so the change is raised
            // here explicitly for the view to observe.
            CloseRequested = true;
            RaisePropertyChanged(nameof(CloseRequested));
        }

        private void Commit()
        {
            // Applications flagged as system applications go through a confirmation request, with
            // DoCommit passed as its callback; all other applications commit directly.
            if (_application.Flags.HasFlag<ulong, ApplicationFlags>(ApplicationFlags.GensFlagSystem))
            {
                ConfirmSystemApplicationChanges.Raise(SystemApplicationChangesConfirmation.Commit,
                    DoCommit);
            }
            else
            {
                DoCommit();
            }
        }

        private void DoCommit()
        {
            // Exclusions are applied before the session save and do not depend on its result.
            ExcludesTabViewModel?.CommitCommand.Execute(null);
            Tracer.TraceInformation("ApplicationRulesEditViewModel: Hips settings try to commit");
            // If the save fails, the window stays open and CanCommit stays true, so the user can
            // try again.
            if (_session.TrySaveChanges())
            {
                Close();
            }
            else
            {
                Tracer.TraceWarning("Window is not closed");
            }
        }
    }
}
