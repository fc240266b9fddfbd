using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ucp.Services;

/// <summary>
/// Builds the options of the product's browser views. The system credentials are set for pages
/// that ask for them; the main window's back navigation is handed to the browser only for pages
/// that follow their own navigation (those that pass a navigation callback).
/// </summary>
public sealed class BrowserControlOptionsFactory
{
    private readonly ISystemCredentialsManager _credentialsManager;
    private readonly INavigationService _navigationService;

    public BrowserControlOptionsFactory(ISystemCredentialsManager credentialsManager, INavigationService navigationService)
    {
        _credentialsManager = credentialsManager.EnsureArgumentIsNotNull();
        _navigationService = navigationService.EnsureArgumentIsNotNull();
    }

    public BrowserControlOptions CreateBrowserControlOptions(BaseCommandHandler commandHandler)
        => Create(commandHandler, null, null, useSystemCredentials: true);

    public BrowserControlOptions CreateBrowserControlOptions(BaseCommandHandler commandHandler, IPageLoadedCallback pageLoadedCallback, bool useSystemCredentials)
        => Create(commandHandler, pageLoadedCallback.EnsureArgumentIsNotNull(), null, useSystemCredentials);

    public BrowserControlOptions CreateBrowserControlOptions(BaseCommandHandler commandHandler, IPageLoadedCallback pageLoadedCallback, IPageNavigationCallback pageNavigationCallback, bool useSystemCredentials)
        => Create(commandHandler, pageLoadedCallback.EnsureArgumentIsNotNull(), pageNavigationCallback.EnsureArgumentIsNotNull(), useSystemCredentials);

    private BrowserControlOptions Create(BaseCommandHandler commandHandler, IPageLoadedCallback pageLoadedCallback, IPageNavigationCallback pageNavigationCallback, bool useSystemCredentials)
    {
        commandHandler.ArgumentIsNotNull();

        return new BrowserControlOptions(
            commandHandler,
            useSystemCredentials ? Option.Some(_credentialsManager) : Option<ISystemCredentialsManager>.None,
            pageNavigationCallback is null ? Option<INavigationService>.None : Option.Some(_navigationService),
            Option.FromReference(pageLoadedCallback),
            Option.FromReference(pageNavigationCallback),
            Option<CustomScriptsExecuter>.None,
            Option<IBrowserRequestResourceHandler[]>.None);
    }
}
