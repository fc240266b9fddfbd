namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    /// <summary>
    /// Marks a view that may be shown while the UI is in blocked mode; the navigation controllers
    /// check a view's type for it before they replace the view.
    /// </summary>
    public interface INavigatableInBlockedMode
    {
    }
}
