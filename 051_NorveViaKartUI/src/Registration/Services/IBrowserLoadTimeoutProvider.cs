namespace NorveVia.Kart.UI.Registration.Services
{
    /// <summary>
    /// The timeout is meaningful only when IsEnabled is true.
    /// </summary>
    public interface IBrowserLoadTimeoutProvider
    {
        bool IsEnabled { get; }

        /// <summary>
        /// Get timeout in milliseconds.
        /// </summary>
        int GetTimeoutInMilliseconds();
    }
}
