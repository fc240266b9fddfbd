namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Enum representing the result of HTTP service request
    /// </summary>
    public enum RequestResult
    {
        /// <summary>
        /// Decided is the first member and the default value, so an unset result reads as Decided.
        /// </summary>
        Decided,
        Cancelled,
        Timeout,
        Failed
    };
}
