/*
 * Starts the WPF application on top of an injected bootstrapper. The static constructor sets the
 * default animation frame rate and the resource assembly before any instance exists. OnStartup
 * runs the startup sequence inside an exception filter: it hooks session-end handling and
 * unhandled dispatcher exceptions, runs the bootstrapper, optionally loads an autotest facade by
 * reflection, adds culture hotkeys to every window, and then signals that the runtime is ready.
 * The _fatalError flag is shared between the startup failure path and the unhandled-exception
 * handler.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using JetBrains.Annotations;
using NorveVia.UI.Core;
using NorveVia.UI.Core.AutoTests;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Common.Unity;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Environment;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Localization;
using ExceptionPolicy = NorveVia.UI.Core.ExceptionPolicy;

namespace NorveVia.Ksde.UI;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.StartupActions);
    private readonly Bootstrapper _bootstrapper;
    private readonly Action _onRuntimeInitialized;
    /// <summary>
    /// Set only when the autotest facade loads; it stays null in normal runs.
    /// </summary>
    private Type? _facadeType;
    /// <summary>
    /// Passed by reference to the exception policy, so a startup failure can influence how later
    /// unhandled exceptions are handled.
    /// </summary>
    private bool _fatalError;

    static App()
    {
        // Lowers the default Timeline frame rate to 40 for every animation that does not set its
        // own rate.
        Timeline.DesiredFrameRateProperty.OverrideMetadata(
            typeof(Timeline),
            new FrameworkPropertyMetadata { DefaultValue = 40, });

        // Sets ResourceAssembly only when it is still unset, so that resource lookups resolve
        // against this assembly.
        if (ResourceAssembly == null)
        {
            ResourceAssembly = typeof(App).Assembly;
        }
    }

    public App(Bootstrapper bootstrapper, Action onRuntimeInitialized)
    {
        Guard.ArgumentIsNotNull(bootstrapper);
        Guard.ArgumentIsNotNull(onRuntimeInitialized);

        InitializeComponent();
        _bootstrapper = bootstrapper;
        _onRuntimeInitialized = onRuntimeInitialized;
    }

    protected override void OnStartup(StartupEventArgs args)
    {
        // The failure callback marks the error as fatal, hands the exception to the startup policy
        // and returns true.
        ExceptionsProcessor.ExecuteActionWithExceptionFilter(
            () =>
            {
                WmQueryEndSessionHook.InstallWmQueryEndSessionHook(this);
                DispatcherUnhandledException += OnUnhandledException;
                // The container is used by the steps below (autotest facade and system events), so
                // Run has to come first.
                _bootstrapper.Run();

                if (TryLoadAutotestFacade())
                    Trace.TraceInformation("Autotest facade loaded");
                else
                    Trace.TraceInformation("Autotest facade disabled");

                SubscribeAllWindowsToHotKeys();
                // Runs after the facade and hotkeys are in place, and before the caller's
                // runtime-initialized callback fires.
                _bootstrapper.PostRunInitialization();
                _onRuntimeInitialized();
                SubscribeOnSystemEvents();
            },
            exception =>
            {
                _fatalError = true;
                ExceptionPolicy.ProcessExceptionOnStartApplication(exception, "Failed to startup application");
                return true;
            });
    }

    private void SubscribeOnSystemEvents()
    {
        var systemEvents = _bootstrapper.Container.Resolve<ISystemEvents>();
        systemEvents.TimeChanged += (_, _) =>
        {
            Trace.TraceInformation("System time changed. Clear CultrureInfo and TimeZone cache.");
            // Clears the culture and time zone caches on a pool thread, so later formatting and
            // time zone conversions pick up the new system settings without blocking the event
            // source.
            Task.Factory.StartNew(() =>
            {
                CultureInfo.CurrentCulture.ClearCachedData();
                CultureInfo.CurrentUICulture.ClearCachedData();
                TimeZoneInfo.ClearCachedData();
            });
        };
    }

    private void SubscribeAllWindowsToHotKeys()
    {
        // Each window that loads gets Shift+F12, which forces English, and Shift+F5, which
        // restores the original culture.
        void onWindowLoaded(object sender, EventArgs e)
        {
            var loadedWindow = (Window)sender;

            loadedWindow.InputBindings.Add(new KeyBinding(
                new DelegateCommand(() => SetCultureOverride(true)),
                new KeyGesture(Key.F12, ModifierKeys.Shift)));

            loadedWindow.InputBindings.Add(new KeyBinding(
                new DelegateCommand(() => SetCultureOverride(false)),
                new KeyGesture(Key.F5, ModifierKeys.Shift)));
        }

        // A class handler fires for every Window, including windows created later. Only Loaded
        // events raised after this registration are seen.
        EventManager.RegisterClassHandler(
            typeof(Window),
            FrameworkElement.LoadedEvent,
            new RoutedEventHandler(onWindowLoaded));
    }

    private void SetCultureOverride(bool isOverrided)
    {
        if (isOverrided)
            LocalizationPropertiesManager.SetOverridedCulture(new CultureInfo("en"));
        else
            LocalizationPropertiesManager.RestoreOriginCulture();

        // The localization service gets the resulting display culture, whether it was overridden
        // or restored, so bound UI can refresh.
        _bootstrapper.Container.Resolve<ILocalizationService>().CultureChanged(LocalizationManager.DisplayCulture.Culture);
    }

    protected override void OnExit(ExitEventArgs e)
    {
        // Asserts unconditionally, so reaching the WPF exit event counts as an error.
        Guard.Assert(false, "An error was detected, wpf application exit event handled. Process should be terminated without shutting down the app.");
    }

    private void OnUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
        // The exception counts as handled only when the policy reports that it processed it.
        e.Handled = ExceptionPolicy.TryProcessApplicationException(e.Exception, ref _fatalError);
    }

    private bool TryLoadAutotestFacade()
    {
        var productEnvironment = _bootstrapper.Container.Resolve<ProductEnvironment>();
        // Outside an autotest environment nothing is loaded, and startup logs the facade as
        // disabled.
        if (!productEnvironment.IsAutotestEnvironment)
        {
            return false;
        }

        var autoTestsContainer = new AutoTestsContainer(_bootstrapper.Container);

        var facadeAssemblyName = productEnvironment.AutotestFacadeAssembly;
        var facadeTypeName = productEnvironment.AutotestFacadeClassName;

        // Initialize navigation to main by default
        var navigationService = _bootstrapper.Container.Resolve<INavigationService>();
        // Opens the main window before the facade starts, so tests begin from it.
        navigationService.NavigateToTarget(NavigationTarget.MainWindow);

        var facade = TryLoadAssembly(facadeAssemblyName);
        // A missing assembly or type fails a guard instead of returning false.
        Guard.IsNotNull(facade, $"Could not load automation facade assembly {facadeAssemblyName}");

        _facadeType = facade.GetType(facadeTypeName);
        Guard.IsNotNull(_facadeType, $"Could not load type {facadeTypeName} from automation facade");

        // Looks up the public static "Load2" by name and calls it with four arguments, so its
        // signature must match this argument list.
        InvokeStaticMethod(_facadeType, "Load2", autoTestsContainer, string.Empty, "Ksde", false);
        return true;
    }

    private static Assembly? TryLoadAssembly(string assemblyName)
    {
        return Assembly.GetExecutingAssembly().LoadAdjacentAssembly(assemblyName);
    }

    private static void InvokeStaticMethod(
        Type type,
        string name,
        params object[] parameters)
    {
        var method = type.GetMethod(name);
        Guard.IsNotNull(method, "invoked method is null");
        // A null target is passed because the method is static.
        method.Invoke(null, parameters);
    }
}
