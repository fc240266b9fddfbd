namespace NorveVia.UI.Platform.Services.Debugging
{
    /// <summary>
    /// Defines if debugging functionality is currently available or not.
    /// </summary>
    public interface IDebuggingFunctionalityState
    {
        /// <summary>
        /// Gets a value indicating whether debugging functionality is currently available or not.
        /// </summary>
        bool IsDebuggingFunctionalityAvailable { get; }
    }
}
