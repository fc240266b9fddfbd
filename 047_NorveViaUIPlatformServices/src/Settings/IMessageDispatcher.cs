using System;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Represents a message dispatcher instance that provides some messages handling.
    /// </summary>
    public interface IMessageDispatcher
    {
        /// <summary>
        /// Occurs when the message has been received (does not have to be handled).
        /// </summary>
        event EventHandler<PragueMessageArgs> MessageReceived;
    }
}
