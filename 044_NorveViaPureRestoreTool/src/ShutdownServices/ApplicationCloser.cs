using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.Pure.RestoreTool.ShutdownServices
{
    /// <summary>
    /// Actually closes the application.
    /// </summary>
    public sealed class ApplicationCloser
    {
        private readonly IRegionManager _regionManager;
        private Window _mainWindow;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationCloser"/> class.
        /// </summary>
        /// <param name="regionManager">The region manager.</param>
        public ApplicationCloser(IRegionManager regionManager)
        {
            _regionManager = regionManager;
        }

        /// <summary>
        /// Called when Unity cereates <see cref="ApplicationCloser"/> instance.
        /// </summary>
        public void Intiailize()
        {
            var application = Application.Current;
            Guard.IsNotNull(application, "application must be not null.", nameof(application));

            var mainWindow = application.MainWindow;
            Guard.IsNotNull(mainWindow, "mainWindow must be not null.", nameof(mainWindow));

            _mainWindow = mainWindow;
            RegisterClosingEventHandler();

            // Once the window has closed the whole process is killed, so no background restore
            // work keeps it alive.
            _mainWindow.Closed += (sender, args) => TerminateProcess();
        }

        /// <summary>
        /// Registers the main window's closing event handler.
        /// </summary>
        private void RegisterClosingEventHandler()
        {
            _mainWindow.Closing += OnMainWindowClosing;
        }

        /// <summary>
        /// Unregisters the main window's closing event handler.
        /// </summary>
        private void UnregisterClosingEventHandler()
        {
            _mainWindow.Closing -= OnMainWindowClosing;
        }

        /// <summary>
        /// Called when the main window closing.
        /// </summary>
        private void OnMainWindowClosing(object sender, CancelEventArgs e)
        {
            // Only views in this region are asked; a missing region or active view list lets the
            // window close without prompting.
            var region = _regionManager.Regions["MainWindowContainerRegion"];
            if (region == null || region.ActiveViews == null)
            {
                return;
            }

            // The queue fixes the order in which each cancellable view is asked to confirm; each
            // is asked at most once per close attempt.
            var canncellableContexts = new Queue<ICancellableWithConfirmation>(region.ActiveViews
                                                                       .OfType<FrameworkElement>()
                                                                       .Select(o => o.DataContext)
                                                                       .OfType<ICancellableWithConfirmation>());

            // With nothing to cancel the close goes ahead without any confirmation.
            if (canncellableContexts.None())
            {
                // every RestoreTool view is root (they have no parents).
                return;
            }

            // Detached so the programmatic Close issued after all confirmations does not re-enter
            // this handler and ask again.
            this.UnregisterClosingEventHandler();
            var isCancelPrevented = false;
            Action<bool> cancelCallback = null;
            cancelCallback = (bool isCancellationConfirmed) =>
            {
                // A single refusal stops the chain, keeps the window open, and re-attaches the
                // handler for the next close attempt.
                if (isCancellationConfirmed == false)
                {
                    this.RegisterClosingEventHandler();
                    return;
                }

                if (canncellableContexts.Any())
                {
                    var context = canncellableContexts.Dequeue();
                    // The callback passes itself on, so confirmations run one after another, each
                    // starting only when the previous answer comes in.
                    context.CancelWithConfirmation(cancelCallback);
                }
                else
                {
                    // e.Cancel is true here only when the chain finished after the handler had
                    // already cancelled the close, meaning an answer came asynchronously; the
                    // window is then closed again.
                    if (e.Cancel == true)
                    {
                        Executers.InUiAsync(_mainWindow.Close);
                    }
                    else
                    {
                        // mo more messages to cancel, stop rolling this lambda.
                        isCancelPrevented = true;
                    }
                }
            };

            // Starts the chain as if a confirmation had already been given, which dequeues the
            // first context.
            cancelCallback(true);

            // The close is held while any answer is still pending or was refused; a later
            // confirmed chain closes the window itself.
            if (isCancelPrevented == false)
            {
                // cancel WM_QUERYENDSESSION
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Terminates the current process.
        /// </summary>
        private void TerminateProcess()
        {
            Process.GetCurrentProcess().Kill();
        }
    }
}
