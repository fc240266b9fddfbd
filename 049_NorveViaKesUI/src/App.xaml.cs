using System;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kes.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI
{
    /// <summary>
    /// The KES WPF application: runs the Prism bootstrapper on startup and then tells the waiting
    /// start stage that the application is up.
    /// </summary>
    public sealed partial class App
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Bootstrapping");
        private readonly IUnityContainer _container;
        private readonly Action _applicationInitializedCallback;
        private bool _fatalError;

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
            ExceptionsProcessor.ExecuteActionWithExceptionFilter(
                () =>
                {
                    DispatcherUnhandledException += OnUnhandledException;

                    new KesPrismBootstrapper(_container).Run();

                    _applicationInitializedCallback();
                },
                exception =>
                {
                    _fatalError = true;
                    TryCloseSplashScreen();
                    ExceptionPolicy.ProcessExceptionOnStartApplication(exception, "Failed to startup application");

                    return true;
                });
        }

        private void TryCloseSplashScreen()
        {
            try
            {
                _container.Resolve<ISplashScreen>().Close();
            }
            catch (Exception exception)
            {
                Trace.TraceError($"Failed to close splash screen: {exception}");
            }
        }

        private void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = ExceptionPolicy.TryProcessApplicationException(e.Exception, ref _fatalError);
        }
    }
}
