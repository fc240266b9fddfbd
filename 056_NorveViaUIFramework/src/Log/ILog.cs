namespace NorveVia.UI.Framework.Log
{
    /// <summary>
    /// A log, named by callers for its importance levels.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Importance of a log entry.
        /// </summary>
        public enum Level
        {
            /// <summary>Debug detail, written only when extra logging is on.</summary>
            Extra
        }
    }
}
