/*
 * Decides whether and when the chat-style post-update wizard runs at startup. The constructor
 * reads the silent-update service once to fix StartTime. NeedToStart asks for the wizard mode on
 * every read. Launching hands off to the shell navigation controller.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Agreements.Tfu.Common.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.Services
{
    public sealed class TfuChatStartupScenarioLauncher : BaseStartupScenarioLauncher
    {
        private static readonly ComponentTracer _trace = ComponentTracer.Get("SilentUpgrade");

        private readonly Lazy<ISilentUpdateService> _tfuService;
        private readonly ShellNavigationController _navigationController;

        public TfuChatStartupScenarioLauncher(Lazy<ISilentUpdateService> tfuService, ShellNavigationController navigationController)
        {
            Guard.ArgumentIsNotNull(tfuService);
            Guard.ArgumentIsNotNull(navigationController);

            _tfuService = tfuService;
            _navigationController = navigationController;

            // Reading Value here creates the lazy service during construction. If the main window
            // opens automatically, the scenario starts once the product loads; otherwise it waits
            // until the main window is shown.
            StartTime = tfuService.Value.ShouldAutoShowMainWindow() ? StartupScenarioStartTime.AfterProductIsLoaded : StartupScenarioStartTime.AfterMainWindowIsShown;
            _trace.TraceInformation($".ctor {GetType().Name}, StartTime={StartTime}");
        }

        public override StartupScenarioStartTime StartTime { get; }

        public override bool NeedToStart
        {
            // This is re-queried on each access, so a mode change after construction is seen. Any
            // mode other than Chat means no launch.
            get { return _tfuService.Value.GetTfuWizardMode() == TfuWizardMode.Chat; }
        }

        protected override Task StartScenarioImpl()
        {
            // The navigation task is returned unawaited, so the caller observes its completion and
            // any fault.
            return _navigationController.ShowTfuChat();
        }
    }
}
