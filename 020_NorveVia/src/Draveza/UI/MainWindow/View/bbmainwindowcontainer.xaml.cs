using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using Prism.Regions;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.MainWindow.Footer;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.MainWindow.UserControls.PanelControls;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Visuals.Controls.WindowFrame;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Windows;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using OptionExtensions = NorveVia.UI.Framework.Eka.Extensions.Optional.OptionExtensions;

namespace NorveVia.Kis.UI.MainWindow.View
{
  public sealed partial class BbMainWindowContainer : AppMainWindowContainer, INotifyPropertyChanged, IComponentConnector
  {
    private static readonly IntPtr HwndMessage = new IntPtr(-3);
    private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

    private readonly Lazy<IWindowSizeContextService> _windowSizeContext;
    private readonly IRegionManager _regionManager;
    private readonly Lazy<IRegion> _region;
    private readonly IScreenStateDetector _screenStateDetector;
    private readonly MainWindowInitializationStage _mainWindowInitializationStage;
    private readonly Func<IProductController> _productControllerFactory;
    private readonly ShellStartupParameters _shellStartupParameters;
    private readonly Lazy<VisibleWindows> _visibleWindows;
    private readonly BackNavigationService _backNavigationService;
    private readonly IShellMainWindowNavigationController _navigationController;
    private readonly Lazy<MainWindowVisualStateService> _mainWindowVisualStateService;
    private readonly IProcessEventPublisher _processEventPublisher;
    private NorveVia.UI.Framework.Eka.Optional.Option<IVirtualDesktops> _virtualDesktops;
    private bool _canGoBack;
    private bool _isHiddenDueMessageOnly;
    private bool _isHiddenDueOpacity;
    private bool _guiRebootRequested;
    private double _originalOpacity;
    private IntPtr _originalParent;
    private readonly Lazy<IIUiEventCloseWindowService> _uiEventCloseWindowService;
    private readonly Lazy<ISessionIdLogic> _sessionIdLogic;
    private readonly PrismViewNavigationEvents _viewNavigationEvents;
    private readonly IMainWindowViewProvider _mainWindowViewProvider;

    public BbMainWindowContainer(
      IRegionManager regionManager,
      IScreenStateDetector screenStateDetector,
      WindowStateToViewActivationStateBinder windowStateToViewActivationStateBinder,
      MainWindowInitializationStage mainWindowInitializationStage,
      FinalizationActionsStageBase finalizationActionsStage,
      Func<IShellEvents> shellEventsFactory,
      Func<IVirtualDesktops> virtualDesktopsFactory,
      Func<IProductController> productControllerFactory,
      DeferredService<VisibleWindows> visibleWindows,
      ShellStartupParameters shellStartupParameters,
      ProductType productType,
      BackNavigationService backNavigationService,
      IShellMainWindowNavigationController navigationController,
      Lazy<MainWindowVisualStateService> mainWindowVisualStateService,
      IProcessEventPublisher processEventPublisher,
      PrismViewNavigationEvents viewNavigationEvents,
      Lazy<ISessionIdLogic> sessionIdLogic,
      IUnityContainer container,
      IMainWindowViewProvider mainWindowViewProvider,
      Lazy<IIUiEventCloseWindowService> uiEventCloseWindowService)
    {
      PropertyChanged = (PropertyChangedEventHandler) ((o, e) => {});
      _virtualDesktops = Option.None<IVirtualDesktops>();
      Guard.ArgumentIsNotNull(regionManager, null, "regionManager");
      Guard.ArgumentIsNotNull(screenStateDetector, null, "screenStateDetector");
      Guard.ArgumentIsNotNull(windowStateToViewActivationStateBinder, null, "windowStateToViewActivationStateBinder");
      Guard.ArgumentIsNotNull(mainWindowInitializationStage, null, "mainWindowInitializationStage");
      Guard.ArgumentIsNotNull(shellEventsFactory, null, "shellEventsFactory");
      Guard.ArgumentIsNotNull(finalizationActionsStage, null, "finalizationActionsStage");
      Guard.ArgumentIsNotNull(virtualDesktopsFactory, null, "virtualDesktopsFactory");
      Guard.ArgumentIsNotNull(productControllerFactory, null, "productControllerFactory");
      Guard.ArgumentIsNotNull(shellStartupParameters, null, "shellStartupParameters");
      Guard.ArgumentIsNotNull(visibleWindows, null, "visibleWindows");
      Guard.ArgumentIsNotNull(backNavigationService, null, "backNavigationService");
      Guard.ArgumentIsNotNull(navigationController, null, "navigationController");
      Guard.ArgumentIsNotNull(mainWindowVisualStateService, null, "mainWindowVisualStateService");
      Guard.ArgumentIsNotNull(processEventPublisher, null, "processEventPublisher");
      Guard.ArgumentIsNotNull(container, null, "container");
      _regionManager = regionManager;
      _screenStateDetector = screenStateDetector;
      _mainWindowInitializationStage = mainWindowInitializationStage;
      _productControllerFactory = productControllerFactory;
      _shellStartupParameters = shellStartupParameters;
      _visibleWindows = new Lazy<VisibleWindows>(visibleWindows.GetInstanceSync);
      _backNavigationService = backNavigationService;
      _navigationController = navigationController;
      _mainWindowVisualStateService = mainWindowVisualStateService;
      _processEventPublisher = processEventPublisher;
      _uiEventCloseWindowService = Guard.EnsureArgumentIsNotNull(uiEventCloseWindowService, null, "uiEventCloseWindowService");
      _sessionIdLogic = Guard.EnsureArgumentIsNotNull(sessionIdLogic, null, "sessionIdLogic");
      _viewNavigationEvents = Guard.EnsureArgumentIsNotNull(viewNavigationEvents, null, "viewNavigationEvents");
      _mainWindowViewProvider = Guard.EnsureArgumentIsNotNull(mainWindowViewProvider, null, "mainWindowViewProvider");
      InitializeComponent();
      _windowSizeContext = new Lazy<IWindowSizeContextService>(() => container.Resolve<IWindowSizeContextService>(new DependencyOverride<WindowScreenMonitoringService>(WindowScreenMonitoringService.GetInstance(this))));
      _region = new Lazy<IRegion>(() => _regionManager.Regions["InnerMainWindowRegion"]);
      UpdateCornerRadiusOnMaximize();
      if (productType.IsKesBased())
      {
        Header.Visibility = Visibility.Collapsed;
      }
      Loaded += (( a, c) => {
        Trace.TraceInformation("Main window container loaded");
        _visibleWindows.Value.RegisterWindow<BbMainWindowContainer>(this, VisibleWindowType.MainWindow);
        _mainWindowInitializationStage.NotifyMainWindowContainerCreated();
        _mainWindowInitializationStage.NotifyMainWindowStubCreated();
        _mainWindowInitializationStage.NotifyMainWindowViewCreated();
        _navigationController.IsNavigationBackEnabledChanged += (( o, args) => InvalidateBackButtonAsync());
        _mainWindowVisualStateService.Value.StateChanged += (( o, args) => InvalidateBackButtonAsync());
      });
      WindowIconManager.SetWindowIcon(this);
      windowStateToViewActivationStateBinder.StartWatchingWindowState(this);
      finalizationActionsStage.ContinueWith(() => { IShellEvents shellEvents = shellEventsFactory(); shellEvents.ApplicationRebootRequested += (( sender, args) => _guiRebootRequested = true); _virtualDesktops = Option.Some(virtualDesktopsFactory()); });
      SizeChanged += (( s, e) =>
      {
        if (!IsWindowVisible)
        {
          return;
        }
        DependencyObjectExtensions.WhenLoaded(this, (() => _windowSizeContext.Value.ReportWindowSizeChanged(ActionType.SizeChanged)));
      });
    }

    private void UpdateCornerRadiusOnMaximize()
    {
      DependencyProperty cornerRadiusProperty = WindowFrameHeader.CornerRadiusProperty;
      StateChanged += (( o, e) => {
        if (WindowState == WindowState.Maximized)
          WindowFrameHeader.SetValue(cornerRadiusProperty, new CornerRadius(0.0));
        else
          WindowFrameHeader.ClearValue(cornerRadiusProperty);
      });
    }

    public bool CanGoBack
    {
      get => _canGoBack;
      private set {
        if (_canGoBack == value)
          return;
        _canGoBack = value;
        RaisePropertyChanged(nameof(CanGoBack));
      }
    }

    public override void ShowWindow()
    {
      if (!IsWindowVisible)
      {
        WindowState = WindowState.Minimized;
        _viewNavigationEvents.NotifyNavigatedToView(this, ElementNavigationType.Default);
        FrameworkElement view = _regionManager.FindActiveViewInRegion("InnerMainWindowRegion", false);
        if (view != null)
        {
          _viewNavigationEvents.NotifyNavigatedToView(view, ElementNavigationType.Default);
        }
      }
      UnhideWindowIfNeeded();
      Trace.TraceInformation("Main window showing");
      switch (_screenStateDetector.GetScreenState())
      {
        case ScreenState.Desktop:
          this.ShowInFrontOfActiveWindow(false);
          break;
        case ScreenState.Others:
          if (_screenStateDetector.GetFullScreenWindowHwnd() == IntPtr.Zero)
          {
            this.ShowInFrontOfActiveWindow(false);
            break;
          }
          this.ShowBehindFullscreenWindow(_screenStateDetector.GetFullScreenWindowHwnd());
          break;
        default:
          this.ShowBehindFullscreenWindow(_screenStateDetector.GetFullScreenWindowHwnd());
          break;
      }
      OptionExtensions.Do(_virtualDesktops, (o => o.SwitchToDesktopOfThisWindow(this)));
      _windowSizeContext.Value.ReportWindowSizeChanged(ActionType.Shown);
      _processEventPublisher.PublishMainWindowShown();
    }

    public override bool IsWindowVisible => !_isHiddenDueMessageOnly && !_isHiddenDueOpacity && IsVisible;

    private void InvalidateBackButtonAsync() => Executers.InUiAsync(new Action(InvalidateBackButtonSync), DispatcherPriority.Loaded, new TimeSpan?(), new CancellationToken?());

    private void InvalidateBackButtonSync()
    {
      if (_region == null)
      {
        return;
      }
      CanGoBack = _region.Value.NavigationService.Journal.CanGoBack && _navigationController.IsNavigationBackEnabled && _mainWindowVisualStateService.Value.VisualState != MainWindowVisualState.Constrained;
    }

    private void CanNavigateToBack(object sender, CanExecuteRoutedEventArgs e)
    {
      e.Handled = true;
      InvalidateBackButtonSync();
      if (_region == null)
      {
        return;
      }
      e.CanExecute = CanGoBack;
    }

    private void NavigateToBack(object sender, ExecutedRoutedEventArgs e)
    {
      if (!CanGoBack)
      {
        return;
      }
      e.Handled = true;
      _backNavigationService.GoBack();
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
      base.OnSourceInitialized(e);
      WarmupWindow();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      base.OnClosing(e);
      if (e.Cancel)
      {
        Trace.TraceInformation("Main window closing was prevented. The window remains open.");
        return;
      }
      e.Cancel = true;
      if (_guiRebootRequested)
      {
        Hide();
        _productControllerFactory().RestartGui((IList<string>) new List<string>());
      }
      else
      {
        TryGoBackInJournal("MainWindowContainerRegion");
        TryGoBackInJournal("InnerMainWindowRegion");
        FocusManager.SetFocusedElement(this, null);
        Executers.InUiAsync(new Action(Hide), DispatcherPriority.Send, new TimeSpan?(), new CancellationToken?());
      }
      _uiEventCloseWindowService.Value.SendWindowClosedEvent(this);
      _windowSizeContext.Value.ResetOriginalSize();
      _sessionIdLogic.Value.HandleMainWindowClosed();
    }

    protected override void OnClosed(EventArgs e) => Guard.Fail("An error was detected, main window close event handled. Main window should be hidden instead of closing.");

    protected override void OnActivated(EventArgs e)
    {
      Trace.TraceInformation("OnActivated");
      DebugInterpolatedStringHandler interpolatedStringHandler = new(8, 2, out bool isEnabled);
      if (isEnabled)
      {
        interpolatedStringHandler.AppendFormatted("OnActivated");
        interpolatedStringHandler.AppendLiteral(" stack: ");
        interpolatedStringHandler.AppendFormatted(Environment.StackTrace.ReplaceLineEndings(";"));
      }
      Trace.TraceDebug(ref interpolatedStringHandler);
      base.OnActivated(e);
      Focus();
    }

    protected override void OnDeactivated(EventArgs e)
    {
      Trace.TraceInformation("OnDeactivated");
      DebugInterpolatedStringHandler interpolatedStringHandler = new(8, 2, out bool isEnabled);
      if (isEnabled)
      {
        interpolatedStringHandler.AppendFormatted("OnDeactivated");
        interpolatedStringHandler.AppendLiteral(" stack: ");
        interpolatedStringHandler.AppendFormatted(Environment.StackTrace.ReplaceLineEndings(";"));
      }
      Trace.TraceDebug(ref interpolatedStringHandler);
        this.TraceInformationAboutForegroundWindow();
        base.OnDeactivated(e);
      _mainWindowViewProvider.Deactivate();
    }

    private void WarmupWindow()
    {
      HideWindow();
      Show();
      Executers.InUiAsync((() =>
      {
        if (IsWindowVisible)
          return;
        Visibility = Visibility.Hidden;
      }), DispatcherPriority.Background, new TimeSpan?(), new CancellationToken?());
    }

    private void HideWindow()
    {
      if (AllowsTransparency)
      {
        _originalOpacity = Opacity;
        Opacity = 0.0;
        ShowInTaskbar = false;
        _isHiddenDueOpacity = true;
      }
      else
      {
        _originalParent = User32Dll.SetParent(Hwnd, HwndMessage);
        _isHiddenDueMessageOnly = true;
      }
      Visibility = Visibility.Hidden;
    }

    private void UnhideWindowIfNeeded()
    {
      if (_isHiddenDueOpacity)
      {
        Opacity = _originalOpacity;
        ShowInTaskbar = true;
        _isHiddenDueOpacity = false;
      }
      else
      {
        if (!_isHiddenDueMessageOnly)
        {
          return;
        }
        User32Dll.SetParent(Hwnd, _originalParent);
        _isHiddenDueMessageOnly = false;
      }
    }

    private void TryGoBackInJournal(string regionName)
    {
      IRegion regionByName = _regionManager.Regions.FirstOrDefault<IRegion>((r => r.Name == regionName));
      if (regionByName == null)
        return;
      _backNavigationService.GoBackWhileCan(regionByName.NavigationService);
    }

    private void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    public event PropertyChangedEventHandler PropertyChanged;

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "10.0.12.0")]
    internal Delegate _CreateDelegate(Type delegateType, string handler) => Delegate.CreateDelegate(delegateType, this, handler);
  }
}
