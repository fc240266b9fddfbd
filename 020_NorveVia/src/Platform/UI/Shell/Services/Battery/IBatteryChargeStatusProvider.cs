namespace NorveVia.Platform.UI.Shell.Services.Battery
{
    /// <summary>
    /// Provides the current status of battery charge level.
    /// </summary>
    public interface IBatteryChargeStatusProvider
    {
        /// <summary>
        /// Checks if the battery exists in device
        /// </summary>
        bool IsBatteryExists();
    }
}
