namespace NorveVia.Platform.UI.Shell.Dashboard.Services
{
    /// <summary>
    /// The content of the dashboard that an <see cref="IDashboardInitilizer"/> builds; it is told
    /// when the dashboard is shown and hidden.
    /// </summary>
    public interface IDashboardContent
    {
        void Activate();

        void Deactivate();
    }
}
