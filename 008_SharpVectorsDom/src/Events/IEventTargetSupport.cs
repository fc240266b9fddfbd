namespace SharpVectors.Dom.Events
{
    /// <summary>
    /// <para>The event target interface with support dispatching a DOM event.
    /// </para>
    /// </summary>
    public interface IEventTargetSupport : IEventTarget
    {        
        /// <summary>
        /// <para>This method causes the appropriate event target invoke all
        /// event listeners for the specified event.</para>
        /// </summary>
        /// <param name="evt">The event to be fired.</param>
        void FireEvent(IEvent evt);
    }
}
