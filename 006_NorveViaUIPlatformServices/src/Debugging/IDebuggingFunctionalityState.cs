namespace NorveVia.UI.Platform.Services.Debugging
{
    /// <summary>
    /// Provides the information regarding the availability of debugging functionality.
    /// </summary>
    public interface IDebuggingFunctionalityState
    {
        /// <summary>
        /// Shows whether the application is launched in debugging mode 
        /// therefore the debugging functionality available to the user.
        /// </summary>
        bool IsDebuggingFunctionalityAvailable { get; }

    }
}
