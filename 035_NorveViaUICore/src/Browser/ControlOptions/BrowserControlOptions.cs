/*
 * Bundles what a browser control is built with into one immutable object: a required command
 * handler plus six optional services, callbacks and handlers, each wrapped in Option so that
 * absence is an empty option rather than null.
 */
namespace NorveVia.UI.Core.Browser.ControlOptions {
    using NorveVia.UI.Core.Browser.ScriptingCommands;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;

    public sealed class BrowserControlOptions {

        /// <summary>
        /// Every argument, including each Option wrapper, passes through EnsureArgumentIsNotNull
        /// before being stored. The properties are get-only, so the set chosen here stays fixed for
        /// the object's lifetime.
        /// </summary>
        public BrowserControlOptions(BaseCommandHandler commandHandler, Option<ISystemCredentialsManager> credentialsManager, Option<INavigationService> navigationService, Option<IPageLoadedCallback> pageLoadedCallback, Option<IPageNavigationCallback> pageNavigationCallback, Option<CustomScriptsExecuter> customScriptsExecuter, Option<IBrowserRequestResourceHandler[]> requestResourceHandlers) {
            CredentialsManager = credentialsManager.EnsureArgumentIsNotNull();
            CommandHandler = commandHandler.EnsureArgumentIsNotNull();
            NavigationService = navigationService.EnsureArgumentIsNotNull();
            PageLoadedCallback = pageLoadedCallback.EnsureArgumentIsNotNull();
            PageNavigationCallback= pageNavigationCallback.EnsureArgumentIsNotNull();

            CustomScriptsExecuter = customScriptsExecuter.EnsureArgumentIsNotNull();
            RequestResourceHandlers = requestResourceHandlers.EnsureArgumentIsNotNull();
        }

        public BaseCommandHandler CommandHandler {get;}
        public Option<ISystemCredentialsManager> CredentialsManager {get;}
        public Option<INavigationService> NavigationService {get;}
        public Option<IPageLoadedCallback> PageLoadedCallback {get;}
        public Option<IPageNavigationCallback> PageNavigationCallback {get;}
        public Option<CustomScriptsExecuter> CustomScriptsExecuter {get;}
        /// <summary>
        /// The array is optional as a whole; when present, the same array reference is kept.
        /// </summary>
        public Option<IBrowserRequestResourceHandler[]> RequestResourceHandlers {get;}
    }
}
