namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    /// <summary>
    /// The window size service as the product stages use it: they register its
    /// <see cref="ServiceStub"/>, the instance that keeps no size and changes no window.
    /// </summary>
    public sealed class WindowSizeContextService : IWindowSizeContextService
    {
        public static IWindowSizeContextService ServiceStub { get; } = new WindowSizeContextService();

        private WindowSizeContextService()
        {
        }

        public void ResetOriginalSize()
        {
        }

        public void ReportWindowSizeChanged(ActionType actionType)
        {
        }
    }
}
