using System;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Provides the messages received from Agent Core Library.
    /// </summary>
    public interface IMessageDispatcher
    {
        /// <summary>
        /// Occurs when new message from Agent Core Library has been received.
        /// </summary>
        event EventHandler<PragueMessageArgs> MessageReceived;
    }

}
