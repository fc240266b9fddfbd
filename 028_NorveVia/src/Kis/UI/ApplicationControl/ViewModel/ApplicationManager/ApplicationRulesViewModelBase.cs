using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager.Notifications;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Base of the application rules windows: the live application-control session, the selection,
/// the display mode and the application tree. The tree is read off the UI thread after
/// construction and again whenever the session reports changed applications; each build is handed
/// to OnApplicationTreeBuilt, after which IsDisplayModeDataReady is true.
/// </summary>
public abstract class ApplicationRulesViewModelBase<TDisplayMode> : BaseViewModel, IApplicationControlSessionCallback
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

    private readonly Func<WeakReference<IApplicationControlSessionCallback>, ApplicationControlSessionCallbackWeakProxy>
        _callbackFactory;
    private readonly IApplicationControlSessionFactory _sessionFactory;
    private readonly ApplicationTreeBuilder _applicationTreeBuilder;
    private readonly ApplicationControlSessionCallbackWeakProxy _callbackProxy;

    private TDisplayMode _displayMode;
    private bool _isDisplayModeDataReady;

    protected ApplicationRulesViewModelBase(ProductType productType,
        Func<WeakReference<IApplicationControlSessionCallback>, ApplicationControlSessionCallbackWeakProxy>
            callbackFactory, IApplicationControlSessionFactory applicationControlServiceFactory,
        ApplicationTreeBuilder applicationTreeBuilder, IPlatformViewNavigator viewNavigator,
        IPlatformSettingsManager settingsManager, TDisplayMode displayMode, ApplicationProvider applicationProvider,
        IExplorerLauncher explorerLauncher, ISettingsApplier settingsApplier) : base("ApplicationControl")
    {
        Guard.ArgumentIsNotNull(settingsManager);
        Guard.ArgumentIsNotNull(applicationProvider);
        Guard.ArgumentIsNotNull(explorerLauncher);
        Guard.ArgumentIsNotNull(settingsApplier);

        _callbackFactory = Guard.EnsureArgumentIsNotNull(callbackFactory);
        _sessionFactory = Guard.EnsureArgumentIsNotNull(applicationControlServiceFactory);
        _applicationTreeBuilder = Guard.EnsureArgumentIsNotNull(applicationTreeBuilder);
        ViewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        _displayMode = displayMode;

        // The session reaches this view model only through a weak reference, so the session alone
        // does not keep the window's view model alive.
        _callbackProxy = _callbackFactory(new WeakReference<IApplicationControlSessionCallback>(this));
        ApplicationControlService = _sessionFactory.CreateLiveSession(_callbackProxy);

        SystemApplicationChangesConfirmationRequest = new ConfirmationRequest<SystemApplicationChangesConfirmation>();
        ApplicationWasMovedOrRemovedNotification = new InteractionRequest();
        OnWindowCloseCommand = new DelegateCommand(OnWindowClose);

        BuildApplicationTree();
    }

    public TDisplayMode DisplayMode
    {
        get => _displayMode;
        set
        {
            if (EqualityComparer<TDisplayMode>.Default.Equals(_displayMode, value))
            {
                return;
            }

            _displayMode = value;
            RaisePropertyChanged(nameof(DisplayMode));
            OnDisplayModeChanged();
        }
    }

    public bool IsDisplayModeDataReady
    {
        get => _isDisplayModeDataReady;
        private set
        {
            _isDisplayModeDataReady = value;
            RaisePropertyChanged(nameof(IsDisplayModeDataReady));
        }
    }

    /// <summary>
    /// The items selected in the view, applications and groups.
    /// </summary>
    public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

    public ConfirmationRequest<SystemApplicationChangesConfirmation> SystemApplicationChangesConfirmationRequest { get; }

    public InteractionRequest ApplicationWasMovedOrRemovedNotification { get; }

    public ICommand OnWindowCloseCommand { get; }

    protected IApplicationControlSession ApplicationControlService { get; }

    protected IPlatformViewNavigator ViewNavigator { get; }

    /// <summary>
    /// A session whose edits stay apart from the live one until it saves them; the caller disposes it.
    /// </summary>
    protected IApplicationControlSession CreateIsolatedSession() =>
        _sessionFactory.CreateIsolatedSession(_callbackFactory(new WeakReference<IApplicationControlSessionCallback>(this)));

    /// <summary>
    /// Runs the action at once when no selected application is a system one; otherwise the user
    /// confirms first, and the action runs only when confirmed.
    /// </summary>
    protected void ExecuteWithConfirmationForSystemApplications(Action action)
    {
        Guard.ArgumentIsNotNull(action);

        var systemApplicationsCount = SelectedItems.OfType<ApplicationViewModel>().Count(a => a.IsSystemApplication);
        if (systemApplicationsCount == 0)
        {
            action();
            return;
        }

        SystemApplicationChangesConfirmationRequest.Raise(new SystemApplicationChangesConfirmation(systemApplicationsCount),
            action);
    }

    protected virtual void OnDisplayModeChanged()
    {
    }

    protected abstract void OnApplicationTreeBuilt(ITreeModel applicationTreeModel);

    /// <summary>
    /// Ends the live session.
    /// </summary>
    protected virtual void OnWindowClose()
    {
        ApplicationControlService.Dispose();
    }

    private void BuildApplicationTree()
    {
        Task.Run(() => ApplicationTreeBuilder.BuildApplicationTree(ApplicationControlService.GetApplications()))
            .ContinueOnUi(applicationTree =>
            {
                Tracer.TraceInformation("Application tree built");
                OnApplicationTreeBuilt(_applicationTreeBuilder.BuildApplicationTreeItems(applicationTree,
                    ApplicationControlService, _sessionFactory, ViewNavigator,
                    SystemApplicationChangesConfirmationRequest, ApplicationWasMovedOrRemovedNotification));
                IsDisplayModeDataReady = true;
            }, true);
    }

    public T QueryInterface<T>() => throw new NotSupportedException();

    /// <summary>
    /// Added or removed applications change the tree's shape, so it is built again.
    /// </summary>
    bool IApplicationControlSessionCallback.OnApplicationsChanged(IList<ApplicationChange> changes)
    {
        InUiAsync(BuildApplicationTree);
        return true;
    }

    bool IApplicationControlSessionCallback.OnResourcesChanged(IList<ResourceChange> changes) => true;

    bool IApplicationControlSessionCallback.OnRulesChanged(IList<RuleChange> changes) => true;

    bool IApplicationControlSessionCallback.OnFirewallRulesChanged(IList<FirewallRuleChange> changes) => true;

    bool IApplicationControlSessionCallback.OnPacketRulesChanged(IList<FirewallPacketRuleChange> changes) => true;

    bool IApplicationControlSessionCallback.OnSettingsApplied(int result) => true;
}
