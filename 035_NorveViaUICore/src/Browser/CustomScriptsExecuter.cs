namespace NorveVia.UI.Core.Browser;

/// <summary>
/// Runs a page's custom scripts through the browser that shows the page: a browser control
/// enables it once its page is ready and disables it when the page goes away.
/// </summary>
public abstract class CustomScriptsExecuter
{
    public abstract void EnableCustomScriptsExecution(IAsyncCustomScriptsProcessor scriptsProcessor);

    public abstract void DisableCustomScriptsExecution();
}
