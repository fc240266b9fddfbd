/*
 * Hosts the WPF application object: it sets process-wide animation and resource defaults once,
 * then during OnStartup runs the Prism bootstrapper inside an exception filter and afterwards
 * invokes the callback supplied by the creator. Before bootstrapping, it hooks dispatcher
 * exceptions and adds hotkeys to every Window as it loads, so windows created by the bootstrapper
 * already get them. The _fatalError flag is shared between the startup failure path and the
 * dispatcher exception handler, which passes it by reference to ExceptionPolicy. Any ordinary WPF
 * exit is treated as an error and ends the process.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using NorveVia.Kart.UI.Bootstrapping;
using NorveVia.Kart.UI.Common.Tools;
using NorveVia.Kart.UI.ProductSettings.Service;
using NorveVia.Kis.UI.Common.ComponentsConnector;
using NorveVia.Kis.UI.Services.IpmBackend;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Localization;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell.MainWindow.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.SelfProtection;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Network;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Shell;
using NorveVia.UI.Shell.Constants;
using NorveVia.UI.Shell.Core;
using ExceptionPolicy = NorveVia.UI.Core.ExceptionPolicy;
using ProductEnvironment = NorveVia.Platform.UI.Shell.Services.ProductEnvironment;

namespace NorveVia.Kart.UI
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public sealed partial class App
    {
        /// <summary>
        /// Static tracer for the "Bootstrapping" component, shared by the static and instance
        /// members.
        /// </summary>
        private static readonly ComponentTracer Trace;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Invoked once, only after the bootstrapper's Run returns without throwing.
        /// </summary>
        private readonly Action _applicationInitializedCallback;
        /// <summary>
        /// Set on a startup failure and passed by reference to ExceptionPolicy for every later
        /// dispatcher exception, so the policy can both read and change it.
        /// </summary>
        private bool _fatalError;

        static App()
        {
            Trace = ComponentTracer.Get("Bootstrapping");

            // Changes the default DesiredFrameRate of every WPF Timeline to 40 frames per second;
            // animations that set their own rate keep it.
            Timeline.DesiredFrameRateProperty.OverrideMetadata(
                typeof(Timeline),
                new FrameworkPropertyMetadata
                {
                    DefaultValue = 40
                });

            // WPF allows ResourceAssembly to be set only once, so it is assigned only when nothing
            // has set it yet, making relative pack URIs resolve against this assembly.
            if (ResourceAssembly == null)
            {
                ResourceAssembly = typeof(App).Assembly;
            }
        }

        public App(IUnityContainer container, Action applicationInitializedCallback)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(applicationInitializedCallback);

            _container = container;
            _applicationInitializedCallback = applicationInitializedCallback;

            InitializeComponent();
        }

        protected override void OnStartup(StartupEventArgs startupEventArgs)
        {
            // Installed first and outside the exception filter, so the session-end hook is in
            // place even if bootstrapping fails.
            WmQueryEndSessionHook.InstallWmQueryEndSessionHook(this);

            ExceptionsProcessor.ExecuteActionWithExceptionFilter(
                () =>
                {
                    // Subscribed before the bootstrapper runs, so exceptions raised on the
                    // dispatcher during bootstrapping already reach OnUnhandledException.
                    DispatcherUnhandledException += OnUnhandledException;
                    SubscribeToWindowsLoadedEvent();

                    new KartPrismBootstrapper(_container).Run();

                    _applicationInitializedCallback();
                },
                exception =>
                {
                    // Marked before the policy call, so the policy and later dispatcher handlers
                    // see the startup failure.
                    _fatalError = true;
                    // The splash screen is closed before the exception is processed;
                    // TryCloseSplashScreen cannot throw, so the exception is always passed on.
                    TryCloseSplashScreen();
                    ExceptionPolicy.ProcessExceptionOnStartApplication(exception, "Failed to startup application");

                    return true;
                });
        }

        /// <summary>
        /// Reaching a normal WPF exit is treated as an error. In release mode the process is
        /// terminated with FailFast after tracing; in other modes Guard.Fail is raised instead.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            if (NativeConstants.IsReleaseMode)
            {
                Trace.TraceError(
                    "An error was detected, wpf application exit event handled. Process should be terminated without shutting down the app.");

                Environment.FailFast(
                    "An error was detected, wpf application exit event handled. Process should be terminated without shutting down the app.");
            }
            else
            {
                Guard.Fail(
                    $"An error was detected, wpf application exit event handled. Process should be terminated without shutting down the app.");
            }
        }

        private void TryCloseSplashScreen()
        {
            try
            {
                // Resolving the splash screen or closing it can throw; the exception is traced and
                // swallowed so it does not replace the startup exception being reported.
                _container.Resolve<ISplashScreen>().Close();
            }
            catch (Exception exception)
            {
                Trace.TraceError($"Failed to close splash screen: {exception}");
            }
        }

        private void SubscribeToWindowsLoadedEvent()
        {
            // Runs on every Loaded event of any Window, including windows created later, and adds
            // Shift+F12 (force English culture) and Shift+F5 (restore original culture). Outside
            // release mode it also adds Ctrl+Alt+F12 (manual dump) and Shift+F11 (toggle
            // localization metadata).
            Action<object, EventArgs> inputBindingsInitializer =
                (sender, _) =>
                {
                    var window = (Window)sender;
                    window.InputBindings.Add(new KeyBinding(
                        new DelegateCommand(() => SetCultureOverride(true)),
                        new KeyGesture(Key.F12, ModifierKeys.Shift)));

                    window.InputBindings.Add(new KeyBinding(
                        new DelegateCommand(() => SetCultureOverride(false)),
                        new KeyGesture(Key.F5, ModifierKeys.Shift)));

                    if (!NativeConstants.IsReleaseMode)
                    {
                        window.InputBindings.Add(new KeyBinding(
                            new DelegateCommand(WriteManualDumpHotKeyCommand),
                            new KeyGesture(Key.F12, ModifierKeys.Control | ModifierKeys.Alt)));

                        window.InputBindings.Add(new KeyBinding(
                            new DelegateCommand(() => InvertShowLocalizationMetadataOrValueState(window)),
                            new KeyGesture(Key.F11, ModifierKeys.Shift)));
                    }
                };

            // A class handler on Window covers every window type without subscribing each
            // instance.
            EventManager.RegisterClassHandler(
                typeof(Window),
                FrameworkElement.LoadedEvent,
                new RoutedEventHandler(inputBindingsInitializer));
        }

        private static void WriteManualDumpHotKeyCommand()
        {
            Trace.TraceInformation("Hot key: Make manual dump");
            DumpWriterService.WriteManualDump();
        }

        private void InvertShowLocalizationMetadataOrValueState(Window window)
        {
            // When the flag becomes true, the invariant culture is applied; when it becomes false,
            // the window language's own culture is applied again, so pressing the hotkey twice
            // restores the original display.
            LocalizationPropertiesManager.ShowLocalizationData = !LocalizationPropertiesManager.ShowLocalizationData;

            var language = window.Language;

            var cultureInfo = LocalizationPropertiesManager.ShowLocalizationData
                ? CultureInfo.InvariantCulture
                : language.GetEquivalentCulture();

            LanguageUpdater.UpdateApplicationLanguage(language, cultureInfo);
        }

        private void SetCultureOverride(bool isOverrided)
        {
            // The switch is skipped entirely when the product environment disables culture
            // overrides; no language update or notification happens.
            var productEnvironment = _container.Resolve<ProductEnvironment>();
            if (productEnvironment.IsCultureOverrideDisabled)
            {
                ComponentTracer
                    .Get(CoreTraceComponents.LocalizationEngine)
                    .TraceInformation("Culture override is disabled. Skip switching culture.");
                return;
            }

            if (isOverrided)
            {
                LocalizationPropertiesManager.SetOverridedCulture(new CultureInfo("en"));
            }
            else
            {
                LocalizationPropertiesManager.RestoreOriginCulture();
            }

            // The language is read back from LocalizationManager after the override or restore, so
            // it reflects the culture now in effect rather than the requested one.
            var xmlLanguage = LocalizationManager.DisplayCulture.XmlLanguage;
            LanguageUpdater.UpdateApplicationLanguage(xmlLanguage, xmlLanguage.GetEquivalentCulture());

            // Notify platform components about new culture, because they say nothing if we change language 
            _container.Resolve<ILocalizationService>().CultureChanged(LocalizationPropertiesManager.OverridableFullCultureName);
        }

        /// <summary>
        /// Эвент хэндлер для исключений, проброшеных на верх диспетчера
        /// </summary>
        private void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // If the policy returns false, Handled stays false and WPF carries on with its default
            // handling of the unhandled exception.
            e.Handled = ExceptionPolicy.TryProcessApplicationException(e.Exception, ref _fatalError);
        }
    }
}
