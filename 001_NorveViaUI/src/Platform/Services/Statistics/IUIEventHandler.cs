namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <summary>
    /// The tag lets a caller tell apart events that share the same type and source.
    /// </summary>
    public interface IUIEventHandler
    {
        /// <summary>
        /// Handle stat event
        /// </summary>
        /// <param name="eventType">Event type</param>
        /// <param name="source">Event source</param>
        /// <param name="tag">Event tag</param>
        void HandleEvent(UIEventType eventType, object source, string tag);
    }
}
