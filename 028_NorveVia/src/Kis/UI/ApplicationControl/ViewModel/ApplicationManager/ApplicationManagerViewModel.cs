/*
 * Presents the user's applications as a tree or a flat list and lets them block or allow the
 * selected applications or remove dead ones. The view filters are persisted per runtime type.
 * OnApplicationTreeBuilt wraps the incoming tree in a filtered projection. It then fills
 * _treeModelTable with lazily built models for the launching and restrictions display modes.
 * UpdateApplicationTreeModel publishes the model chosen by DisplayMode and the DisplayGroups
 * setting. A change to a view setting either republishes the chosen model or re-runs the filter,
 * and the settings are saved back when the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Services.ApplicationControl;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Base.Extensions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Core.Shared.Statistics;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

[UiEventStatistics(StatisticsFeature = UiStatisticsFeature.ApplicationControl)]
public class ApplicationManagerViewModel : ApplicationRulesViewModelBase<ApplicationManagerDisplayMode>
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

    private readonly ApplicationFilterPersistenceStorage _applicationFilterPersistenceStorage;

    /// <summary>
    /// Pre-filled with an entry for every member of both enums, so that the lookup in
    /// UpdateApplicationTreeModel finds the key. SetLaunchingTabTreeModels and
    /// SetRestrictionsTabTreeModels replace the GroupByLaunching and GroupByRestrictions entries
    /// with real lazy builders.
    /// </summary>
    private readonly IDictionary<ApplicationManagerDisplayMode, IDictionary<ApplicationTreeType, Lazy<ITreeModel>>>
        _treeModelTable = EnumOperations.GetMembers<ApplicationManagerDisplayMode>().ToDictionary(a => a,
            b => (IDictionary<ApplicationTreeType, Lazy<ITreeModel>>)EnumOperations
                .GetMembers<ApplicationTreeType>()
                .ToDictionary(applicationTreeType => applicationTreeType,
                    applicationTreeType => new Lazy<ITreeModel>()));

    /// <summary>
    /// One comparer instance is passed to every Sort call in this class. Its display mode option is
    /// kept equal to DisplayMode in the constructor and in OnDisplayModeChanged.
    /// </summary>
    private readonly ApplicationTreeItemComparer _applicationTreeItemComparer = new ApplicationTreeItemComparer();

    private bool _isApplicationCleanupInProgress;

    /// <summary>
    /// Stays null until OnApplicationTreeBuilt runs. The settings handler guards on
    /// IsDisplayModeDataReady before it calls Refresh on it.
    /// </summary>
    private TreeModelWhereProjection<ApplicationTreeItem> _treeModelProjection;

    private ITreeModel _applicationTreeModel;

    /// <summary>
    /// Starts the view in GroupByRestrictions mode and otherwise forwards every dependency to the
    /// protected constructor.
    /// </summary>
    public ApplicationManagerViewModel(
        Func<WeakReference<IApplicationControlSessionCallback>, ApplicationControlSessionCallbackWeakProxy>
            callbackFactory, IApplicationControlSessionFactory applicationControlServiceFactory,
        ApplicationTreeBuilder applicationTreeBuilder, IPlatformViewNavigator viewNavigator,
        ProductType productType, ApplicationFilterPersistenceStorage applicationFilterPersistenceStorage,
        IPlatformSettingsManager settingsManager, ApplicationProvider applicationProvider,
        IExplorerLauncher explorerLauncher, ISettingsApplier settingsApplier) : this(callbackFactory,
        applicationControlServiceFactory, applicationTreeBuilder, viewNavigator, settingsManager,
        ApplicationManagerDisplayMode.GroupByRestrictions, applicationFilterPersistenceStorage,
        applicationProvider, productType, explorerLauncher, settingsApplier)
    {
    }

    protected ApplicationManagerViewModel(
        Func<WeakReference<IApplicationControlSessionCallback>, ApplicationControlSessionCallbackWeakProxy>
            callbackFactory, IApplicationControlSessionFactory applicationControlServiceFactory,
        ApplicationTreeBuilder applicationTreeBuilder, IPlatformViewNavigator viewNavigator,
        IPlatformSettingsManager settingsManager, ApplicationManagerDisplayMode displayMode,
        ApplicationFilterPersistenceStorage applicationFilterPersistenceStorage,
        ApplicationProvider applicationProvider, ProductType productType, IExplorerLauncher explorerLauncher,
        ISettingsApplier settingsApplier) : base(productType, callbackFactory, applicationControlServiceFactory,
        applicationTreeBuilder, viewNavigator, settingsManager, displayMode, applicationProvider,
        explorerLauncher, settingsApplier)
    {
        Guard.ArgumentIsNotNull(applicationFilterPersistenceStorage, null, nameof(applicationFilterPersistenceStorage));
        ProductType = productType;

        _applicationFilterPersistenceStorage = applicationFilterPersistenceStorage;

        RemoveDeadApplicationsCommand = new DelegateCommand(RemoveDeadApplications);
        BlockApplicationCommand = new DelegateCommand(BlockApplication);
        UnblockApplicationCommand = new DelegateCommand(AllowApplication);

        NothingToRemoveNotification = new InteractionRequest<CleanupNotification>();
        ApplicationsWereRemovedNotification = new InteractionRequest<CleanupNotification>();

        // The state is keyed by the runtime type name, so a derived view model gets its own stored
        // filters. OnWindowClose saves under the same key.
        ApplicationManagerViewSettings = _applicationFilterPersistenceStorage.GetApplicationFilterState(GetType().Name
        );
        ApplicationManagerViewSettings.PropertyChanged += delegate(object o, PropertyChangedEventArgs e)
        {
            // Before the display mode data is ready, neither the projection nor the tree table has
            // been built, so reacting here would touch unset models.
            if (!IsDisplayModeDataReady)
            {
                return;
            }

            // DisplayGroups switches between the tree and the flat list, which are different
            // models and need a new lookup. Every other setting only changes what the filter
            // predicate returns, so refreshing the projection is enough.
            if (string.CompareOrdinal(e.PropertyName, nameof(ApplicationManagerViewSettings.DisplayGroups)) == 0)
            {
                Tracer.TraceInformation(
                    "Updating application tree model");

                UpdateApplicationTreeModel();
            }
            else
            {
                Tracer.TraceInformation(
                    "Updating tree model projection");

                _treeModelProjection.Refresh();
            }
        };
        _applicationTreeItemComparer.ApplicationManagerDisplayModeOption = DisplayMode;

        // IsLoading is computed from two other properties, so it raises its own change when either
        // of them changes. The public constructor chains here, so every type gets this relay.
        PropertyChanged += delegate(object o, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsDisplayModeDataReady) ||
                e.PropertyName == nameof(IsApplicationCleanupInProgress))
            {
                RaisePropertyChanged(nameof(IsLoading));
            }
        };
    }

    /// <summary>
    /// Raising the change lets the view rebind whenever UpdateApplicationTreeModel swaps in a
    /// different model.
    /// </summary>
    public ITreeModel ApplicationTreeModel
    {
        get => _applicationTreeModel;
        private set
        {
            _applicationTreeModel = value;
            RaisePropertyChanged(nameof(ApplicationTreeModel));
        }
    }

    public bool IsApplicationCleanupInProgress
    {
        get => _isApplicationCleanupInProgress;
        private set
        {
            _isApplicationCleanupInProgress = value;
            RaisePropertyChanged(nameof(IsApplicationCleanupInProgress));
        }
    }

    /// <summary>
    /// True while display data is not ready or a cleanup is running. For example, with data ready
    /// and a cleanup in progress it is true, and it becomes false once the cleanup continuation
    /// clears the flag.
    /// </summary>
    public bool IsLoading => !IsDisplayModeDataReady || IsApplicationCleanupInProgress;

    public ICommand RemoveDeadApplicationsCommand { get; }
    public ICommand BlockApplicationCommand { get; }
    public ICommand UnblockApplicationCommand { get; }

    public InteractionRequest<CleanupNotification> NothingToRemoveNotification { get; }
    public InteractionRequest<CleanupNotification> ApplicationsWereRemovedNotification { get; }

    public ApplicationManagerViewSettings ApplicationManagerViewSettings { get; }

    public ProductType ProductType { get; }

    /// <summary>
    /// Keeps the comparer in step with the new mode before choosing a model, because the lazily
    /// built models sort with that comparer.
    /// </summary>
    protected override void OnDisplayModeChanged()
    {
        base.OnDisplayModeChanged();

        _applicationTreeItemComparer.ApplicationManagerDisplayModeOption = DisplayMode;

        if (IsDisplayModeDataReady)
        {
            UpdateApplicationTreeModel();
        }
    }

    /// <summary>
    /// Builds application tree model when tree is altered
    /// </summary>
    protected override void OnApplicationTreeBuilt(ITreeModel applicationTreeModel)
    {
        Guard.ArgumentIsNotNull(applicationTreeModel, null, nameof(applicationTreeModel));

        // Filter application tree to display user only restricted application or allowed application
        _treeModelProjection = applicationTreeModel.Where<ApplicationTreeItem>(applicationTreeItem =>
        {
            switch (applicationTreeItem.Type)
            {
                case ApplicationTreeItemType.Application:
                {
                    var applicationViewModel = (ApplicationViewModel)applicationTreeItem;
                    if (ApplicationManagerViewSettings.ShowNetworkApplicationsOnly)
                    {
                        return applicationViewModel.IsNetworkApplication;
                    }

                    if (ApplicationManagerViewSettings.HideNorveViaApplications &&
                        applicationViewModel.IsNorveViaApplication)
                    {
                        return false;
                    }

                    if (ApplicationManagerViewSettings.HideSystemApplications &&
                        applicationViewModel.IsSystemApplication)
                    {
                        return false;
                    }

                    return true;
                }
                case ApplicationTreeItemType.RestrictionGroup:
                {
                    return true;
                }
            }

            return ProductType
                == ProductType.DaldarioAntiRansomwareTool
                || applicationTreeItem.IsGroupByUser;
        },
        // Application tree should be refreshed any time one of these properties changes
        nameof(ApplicationViewModel.IsNorveViaApplication),
        nameof(ApplicationViewModel.IsSystemApplication),
        nameof(ApplicationViewModel.IsNetworkApplication));

        // The projection must be assigned first, because the launching builders read
        // _treeModelProjection. The model update comes last, because it reads the table entries
        // the two calls have just replaced.
        SetLaunchingTabTreeModels(_treeModelProjection);
        SetRestrictionsTabTreeModels(_treeModelProjection);
        UpdateApplicationTreeModel();
    }

    protected override void OnWindowClose()
    {
        _applicationFilterPersistenceStorage.SaveApplicationFilterState(GetType().Name,
            ApplicationManagerViewSettings);

        base.OnWindowClose();
    }

    /// <summary>
    /// Builds the launching tab: blocked applications in one part, followed by allowed ones, then
    /// sorted. Both the tree and list entries share blockedApplicationsTreeModel and
    /// applicationList. Because these are Lazy, each is built once, on first use by either entry.
    /// </summary>
    private void SetLaunchingTabTreeModels(ITreeModel applicationTree)
    {
        // Holds the projection's terminal nodes as a flat model.
        var applicationList = new Lazy<ITreeModel>(() => _treeModelProjection.GetTerminalNodeTreeModel());

        // Keeps only items for which IsBlockedApplication is true. A group item becomes the result
        // of Clone with IsStartAllowed set to false, and any other item is returned through Clone.
        // Passing the IsStartAllowed name makes the filter run again when that property changes.
        // The result goes to ShiftDown with a StartAllowApplicationGroupViewModel built from false
        // and BlockApplication.
        var blockedApplicationsTreeModel = new Lazy<ITreeModel>(() =>
            applicationList.Value
                .SelectWhere((ApplicationTreeItem applicationViewModel) =>
                {
                    switch (applicationViewModel.Type)
                    {
                        case ApplicationTreeItemType.Group:
                        {
                            var applicationGroupViewModel = (ApplicationGroupViewModel)applicationViewModel.Clone();
                            applicationGroupViewModel.IsStartAllowed = false;
                            return applicationGroupViewModel;
                        }
                        default:
                        {
                            return (ApplicationTreeItem)applicationViewModel.Clone();
                        }
                    }
                }, applicationViewModel => applicationViewModel.IsBlockedApplication(),
                    nameof(ApplicationTreeItem.IsStartAllowed))
                    .ShiftDown(
                        new StartAllowApplicationGroupViewModel(false, BlockApplication)));

        // The tree variant runs the full projection through ShiftUp and keeps allowed applications
        // or user groups, marking groups as start-allowed. The list variant keeps allowed
        // applications from the flat list. Each variant is appended after the blocked part and
        // sorted with the shared comparer.
        _treeModelTable[ApplicationManagerDisplayMode.GroupByLaunching] =
            new Dictionary<ApplicationTreeType, Lazy<ITreeModel>>()
            {
                {
                    ApplicationTreeType.ApplicationTree, new Lazy<ITreeModel>(() =>
                        blockedApplicationsTreeModel.Value
                            .Concat(
                                applicationTree
                                    .ShiftUp()
                                    .SelectWhere<ApplicationTreeItem, ApplicationTreeItem>(ProjectAllowedApplicationGroup,
                                        ApplicationTreeItemExtentions.IsAllowedApplicationOrUserGroup,
                                        nameof(ApplicationTreeItem.IsStartAllowed))
                                    .ShiftDown(new StartAllowApplicationGroupViewModel(true, AllowApplication)))
                            .Sort(_applicationTreeItemComparer))
                },
                {
                    ApplicationTreeType.ApplicationList, new Lazy<ITreeModel>(() =>
                        blockedApplicationsTreeModel.Value
                            .Concat(
                                applicationList.Value.Where<ApplicationTreeItem>(
                                        ApplicationTreeItemExtentions.IsAllowedApplication,
                                        nameof(ApplicationTreeItem.IsStartAllowed))
                                    .ShiftDown(new StartAllowApplicationGroupViewModel(true, AllowApplication)))
                            .Sort(_applicationTreeItemComparer))
                }
            };
    }

    /// <summary>
    /// In the restrictions tab, the tree is the projection sorted as it is. The list groups the
    /// projection through UserApplicationListGrouppedByRestriction before sorting.
    /// </summary>
    private void SetRestrictionsTabTreeModels(ITreeModel applicationTree)
    {
        _treeModelTable[ApplicationManagerDisplayMode.GroupByRestrictions] =
            new Dictionary<ApplicationTreeType, Lazy<ITreeModel>>()
            {
                {
                    ApplicationTreeType.ApplicationTree,
                    new Lazy<ITreeModel>(() => applicationTree.Sort(_applicationTreeItemComparer))
                },
                {
                    ApplicationTreeType.ApplicationList,
                    new Lazy<ITreeModel>(() =>
                        new UserApplicationListGrouppedByRestriction(applicationTree)
                            .Sort(_applicationTreeItemComparer))
                }
            };
    }

    /// <summary>
    /// The flag is set on the calling thread before the task starts, so IsLoading turns true at
    /// once. The cleanup call then runs on a background task.
    /// </summary>
    private void RemoveDeadApplications()
    {
        IsApplicationCleanupInProgress = true;

        Task.Factory
            .StartNew(() =>
            {
                var resultCode = ApplicationControlService.CleanUpApplications(out uint deletedApplicationsCount);
                // A failed cleanup is traced and reported as zero removed, so the user sees the
                // nothing-to-remove notification rather than an error.
                if (resultCode != ResultCode.sOk)
                {
                    Tracer.TraceError(
                        $"CleanUpApplications failed with {resultCode}");
                    return 0u;
                }
                else
                {
                    return deletedApplicationsCount;
                }
            })
            .ContinueOnUi(deadApplicationsCount =>
            {
                // Runs back on the UI thread, where it clears the loading state and chooses a
                // notification by count. For example, 4 removed raises
                // ApplicationsWereRemovedNotification, while 0 raises NothingToRemoveNotification.
                IsApplicationCleanupInProgress = false;

                var notification = new CleanupNotification { ApplicationsCount = deadApplicationsCount };
                Tracer.TraceInformation(
                    $@"ApplicationManagerViewModel::RemoveDeadApplications: {deadApplicationsCount} dead applications"
                );

                if (deadApplicationsCount != 0)
                {
                    ApplicationsWereRemovedNotification.Raise(notification);

                    // Saving happens only when something was removed. It is queued at Loaded
                    // priority instead of running inside this continuation.
                    InUiAsync(() => ApplicationControlService.TrySaveChanges(), DispatcherPriority.Loaded);
                }

                else
                {
                    NothingToRemoveNotification.Raise(notification);
                }
            }, DispatcherPriority.Normal, true);
    }

    /// <summary>
    /// The allowed-side counterpart of the blocked projection: groups come back as the result of
    /// Clone with IsStartAllowed true, and any other item is returned as it is.
    /// </summary>
    private static ApplicationTreeItem ProjectAllowedApplicationGroup(ApplicationTreeItem applicationTreeItem)
    {
        switch (applicationTreeItem.Type)
        {
            case ApplicationTreeItemType.Group:
                var applicationGroupViewModel = (ApplicationGroupViewModel)applicationTreeItem.Clone();
                applicationGroupViewModel.IsStartAllowed = true;
                return applicationGroupViewModel;
        }

        return applicationTreeItem;
    }

    /// <summary>
    /// For example, with DisplayGroups on and DisplayMode at GroupByLaunching, this reads
    /// _treeModelTable[GroupByLaunching][ApplicationTree]. The first read of Value builds that
    /// model, and later reads reuse it.
    /// </summary>
    private void UpdateApplicationTreeModel()
    {
        var applicationTreeType = ApplicationManagerViewSettings.DisplayGroups ?
            ApplicationTreeType.ApplicationTree : ApplicationTreeType.ApplicationList;

        Tracer.TraceInformation(
            $@"New applicationTreeType: {applicationTreeType} 
                   DisplayMode:{DisplayMode}");

        ApplicationTreeModel = _treeModelTable[DisplayMode][applicationTreeType].Value;
    }

    private void BlockApplication()
    {
        // Blocking goes through a confirmation step for system applications, while
        // AllowApplication applies its change directly.
        ExecuteWithConfirmationForSystemApplications(() =>
            SetStartAllowPermission(ApplicationRuleActionPermissionType.Block));
    }

    private void AllowApplication()
    {
        SetStartAllowPermission(ApplicationRuleActionPermissionType.Allow);
    }

    /// <summary>
    /// Writes a start status for each selected ApplicationViewModel and saves if at least one write
    /// succeeded. It reports an error dialog unless the last failure was an expired license.
    /// </summary>
    private void SetStartAllowPermission(ApplicationRuleActionPermissionType applicationRuleActionPermissionType)
    {
        Tracer.TraceInformation($"Setting StartAllowPermission to {applicationRuleActionPermissionType}");

        // Several selected items are written through a separate session created for this call,
        // which is disposed below. A single item uses the shared ApplicationControlService, which
        // is not disposed here.
        bool withinSeparateSession = SelectedItems.Count > 1;
        IApplicationControlSession applicationControlSession =
            withinSeparateSession ? CreateIsolatedSession() : ApplicationControlService;

        uint processedApplicationsCount = 0;
        uint notProcessedApplicationsCount = 0;

        ResultCode lastHrWasNotProcessed = ResultCode.sOk;
        foreach (var applicationViewModel in SelectedItems.OfType<ApplicationViewModel>())
        {
            var selfStartPermission = new SelfStartPermission()
            {
                ApplicationId = applicationViewModel.Id,
                Inherited = false,
                Log = false,
                Status =
                    applicationRuleActionPermissionType == ApplicationRuleActionPermissionType.Allow
                    ? HipsApplicationStartStatus.Allow
                    : HipsApplicationStartStatus.Deny,
            };

            // Every attempt is counted before the call, including failures. So with 3 selected and
            // 1 failing, processed ends at 3 and notProcessed at 1.
            processedApplicationsCount++;

            var resultCode = applicationControlSession.SetApplicationStartStatus(applicationViewModel.Id,
                selfStartPermission);
            if (resultCode.IsFailed())
            {
                Tracer.TraceError($"SetApplicationStartStatus failed with {resultCode}");
                notProcessedApplicationsCount++;
                lastHrWasNotProcessed = resultCode;
                // An expired license stops the loop, because the remaining items would be written
                // under the same condition. The dialog below is also skipped for this code.
                if (resultCode == ResultCode.CryptoLockerLicenseExpired)
                    break;

                continue;
            }

            // Only successfully written applications have their wrapper notified of the permission
            // change.
            applicationViewModel.ApplicationWrapper.SelfStartPermissionChanged();
        }

        // Saves only when fewer failed than were attempted. For example, 2 failures out of 2 save
        // nothing, while 1 out of 3 saves.
        if (notProcessedApplicationsCount < processedApplicationsCount)
        {
            applicationControlSession.TrySaveChanges();
        }

        if (withinSeparateSession)
        {
            applicationControlSession.Dispose();
        }

        if (notProcessedApplicationsCount == 0)
        {
            return;
        }

        // At this point at least one write failed. The dialog shows the attempted and failed
        // counts together with the last failure code.
        if (lastHrWasNotProcessed != ResultCode.CryptoLockerLicenseExpired)
            ViewNavigator.ShowSetStartAllowPermissionErrorDialog(
                new SetStartAllowPermissionResult(processedApplicationsCount, notProcessedApplicationsCount,
                    lastHrWasNotProcessed));
    }

    /// <summary>
    /// Selects between the grouped tree and the flat list in _treeModelTable, according to
    /// ApplicationManagerViewSettings.DisplayGroups.
    /// </summary>
    private enum ApplicationTreeType
    {
        ApplicationTree,
        ApplicationList
    }
}
