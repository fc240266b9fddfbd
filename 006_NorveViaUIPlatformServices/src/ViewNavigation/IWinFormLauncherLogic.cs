namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    /// <summary>
    /// Called around showing a classic desktop form: BeforeShow before it is shown and AfterShow once
    /// it is closed.
    /// </summary>
    public interface IWinFormLauncherLogic
    {
        void BeforeShow();

        void AfterShow();
    }
}
