/*
 * Runs the one-time checks of the first UI start after installation. RunIfNecessaryAsync waits for
 * the deferred PostInstallStateController and calls RunSync only when that controller reports a
 * first start after install. RunSync first checks the product's restart state and may show the
 * reboot page. It then checks the hosts file and may show the hosts window, and finally blocks
 * until the state controller's wait returns. The splash screen is closed before either page is
 * shown, and both page tasks are waited on synchronously, so each step finishes before the next
 * one begins.
 */
namespace NorveVia.Kis.UI.StartActions
{
    using System;
    using System.Collections.Generic;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
    using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
    using NorveVia.UI.Core;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;

    public sealed class PostInstallActions : PostInstallActionsBase
    {
        /// <summary>
        /// Both native readers are wrapped in Lazy, so their factories run only when RunSync first
        /// needs them; on a start that is not the first after install, neither factory is called.
        /// </summary>
        private readonly Lazy<IHostFileController> _hostFileController;
        private readonly Lazy<IProductStateReader> _productStateProvider;
        private readonly ShellNavigationController _windowsNavigationCommands;
        private readonly ISplashScreen _splashScreen;
        private readonly DeferredService<PostInstallStateController> _postInstallStateController;
        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");

        public PostInstallActions(Func<IHostFileController> hostFileControllerFactory, Func<IProductStateReader> productStateProviderFactory, ShellNavigationController windowsNavigationCommands, ISplashScreen splashScreen, DeferredService<PostInstallStateController> postInstallStateController)
        {
            Guard.ArgumentIsNotNull(hostFileControllerFactory);
            Guard.ArgumentIsNotNull(productStateProviderFactory);
            Guard.ArgumentIsNotNull(windowsNavigationCommands);
            Guard.ArgumentIsNotNull(splashScreen);
            this._hostFileController = new Lazy<IHostFileController>(hostFileControllerFactory);
            this._productStateProvider = new Lazy<IProductStateReader>(productStateProviderFactory);
            this._windowsNavigationCommands = windowsNavigationCommands;
            this._splashScreen = splashScreen;
            this._postInstallStateController = postInstallStateController;
        }

        public override System.Threading.Tasks.Task RunIfNecessaryAsync()
        {
            // The continuation reads t.Result, so it runs only once the deferred controller is
            // available; the returned task completes after RunSync has returned or was skipped.
            return this._postInstallStateController.GetInstanceAsync().ContinueWith(t =>
            {
                if (t.Result.IsFirstStartAfterInstall)
                {
                    this.RunSync(t.Result);
                }
            });
        }

        private void RunSync(PostInstallStateController postInstallStateController)
        {
            // The restart check comes first, so the reboot page is shown before the hosts check;
            // Wait blocks this thread until that page's navigation task completes.
            if (this.IsRebootNeeded(this._productStateProvider.Value))
            {
                Trace.TraceInformation("OS reboot is needed.");
                this._splashScreen.Close();
                this._windowsNavigationCommands.ShowRebootPage().Wait();
            }

            Trace.TraceInformation("OS reboot is not needed.");
            this.CheckHostsFile();
            Trace.TraceInformation("Wait for service allows to continue startup actions.");
            // Blocks until the init-mode reset behind the state controller has completed, so the
            // task from RunIfNecessaryAsync does not finish before that.
            postInstallStateController.WaitPostInstallActionsMightBeFinished();
            Trace.TraceInformation("Allowed to continue startup actions.");
        }

        private void CheckHostsFile()
        {
            try
            {
                Trace.TraceInformation("Start checking hosts.");

                if (!this.IsSuspiciousContentInHostsFileDetected)
                {
                    Trace.TraceInformation("No problems with hosts.");
                    return;
                }

                Trace.TraceInformation("Some problems with hosts has been found.");
                this._splashScreen.Close();
                this._windowsNavigationCommands.ShowCheckHostsWindow().Wait();
                Trace.TraceInformation("Checking hosts done.");
            }
            catch (Exception e)
            {
                // An exception from the hosts check or its window goes to the exception policy and
                // is not rethrown, so RunSync still reaches the wait on the state controller.
                ExceptionPolicy.ProcessExceptionInService(e);
            }
        }

        private bool IsRebootNeeded(IProductStateReader productStateReader)
        {
            // The restart flag is looked up by the enum member's name, passed as a string to the
            // product state reader.
            return productStateReader.IsStateSet(ProductState.ProductNeedRestart.ToString());
        }

        private bool IsSuspiciousContentInHostsFileDetected
        {
            get
            {
                // A failed CheckHostsFile call is only traced; the decision still rests on
                // whatever entries the list holds.
                IList<string> suspiciousHostsEntry = new List<string>();
                ResultCode result = this._hostFileController.Value.CheckHostsFile(ref suspiciousHostsEntry);
                if (result != ResultCode.sOk)
                {
                    Trace.TraceError($"CheckHostsFile resulted in error, code={result} (0x{(int)result:X})");
                }

                // Any entry in the list counts as suspicious content, even when the call reported
                // an error; an empty list means there is nothing to show.
                return suspiciousHostsEntry.Count != 0;
            }
        }
    }
}
