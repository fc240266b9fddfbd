namespace NorveVia.UI.Platform.Services.Debugging
{
    /// <summary>
    /// Implements sending debug info about a crash.
    /// </summary>
    public interface IProductDebugger
    {
        /// <summary>
        /// Sends debug info with crash details.
        /// </summary>
        /// <param name="stackTrace">Crash stack trace information.</param>
        /// <param name="description">Additional debug information.</param>
        void TraceCrashInfo(string stackTrace, string description);
    }
}
