/*
 * Turns backend notifications about the main window into WPF actions. It subscribes to hide, show
 * and close events at construction. Hide and show run synchronously on the UI thread against
 * Application.MainWindow. Close detaches all three handlers and then shuts the application down on
 * the UI thread.
 */
using NorveVia.Setup.UI.Services.BackendEvents;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System;
using System.Windows;

namespace NorveVia.Setup.UI.Services
{
    public sealed class MainWindowController
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(NorveVia.UI.Core.Log.CoreTraceComponents.UI);

        private readonly Application _application;
        private readonly INotifyBackendMainWindowActionSubscription _mainWindowNotifier;

        public MainWindowController(Application application, INotifyBackendMainWindowActionSubscription mainWindowNotifier)
        {
            _application = Guard.EnsureArgumentIsNotNull(application, null, nameof(application));
            _mainWindowNotifier = Guard.EnsureArgumentIsNotNull(mainWindowNotifier, null, nameof(mainWindowNotifier));

            // The handlers stay attached until a close event arrives; nothing else removes them.
            _mainWindowNotifier.HideEvent += OnMainWindowHide;
            _mainWindowNotifier.ShowEvent += OnMainWindowShow;
            _mainWindowNotifier.CloseEvent += OnMainWindowClose;

            Tracer.TraceInformation("Start MainWindowController");
        }

        private void OnMainWindowClose(object sender, EventArgs e)
        {
            Tracer.TraceInformation("Close main window called");
            // Detaching first means hide or show events raised after the close request no longer
            // reach an application that is shutting down.
            _mainWindowNotifier.HideEvent -= OnMainWindowHide;
            _mainWindowNotifier.ShowEvent -= OnMainWindowShow;
            _mainWindowNotifier.CloseEvent -= OnMainWindowClose;
            // Shutdown runs synchronously on the UI thread, so this handler returns only after the
            // Shutdown call has completed.
            Executers.InUiSync(() => _application.Shutdown());
        }

        private void OnMainWindowShow(object sender, EventArgs e)
        {
            Executers.InUiSync(() =>
            {
                Tracer.TraceInformation("Show main window called");
                // Show treats a missing main window as a guard failure, unlike hide below, which
                // only logs a warning and returns.
                Guard.IsNotNull(_application.MainWindow, "MainWindow must be not null to show it", "_application.MainWindow");

                _application.MainWindow.Show();
            });
        }

        private void OnMainWindowHide(object sender, EventArgs e)
        {
            Executers.InUiSync(() =>
            {
                Tracer.TraceInformation("Hide main window called");

                // A hide request before the main window exists is ignored with a warning rather
                // than failing.
                if (_application.MainWindow == null)
                {
                    Tracer.TraceWarning("Can't hide main window, Application.MainWindow is null");
                    return;
                }

                _application.MainWindow.Hide();
            });
        }
    }
}
