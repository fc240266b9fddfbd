using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Settings
{
    /// <summary>
    /// Represents event args that are produced during handling native messages via suitable message dispatcher instances.
    /// </summary>
    public class PragueMessageArgs : EventArgs
    {
        /// <summary>
        /// Class and identifier are kept in readonly fields so handlers cannot change which message
        /// these args describe.
        /// </summary>
        private readonly PragueMessageClass _messageClass;
        private readonly PragueMessageIdentifier _messageIdentifier;

        /// <summary>
        /// Initializes a new instance of the <see cref="PragueMessageArgs"/> class.
        /// </summary>
        /// <param name="messageClass">The message class.</param>
        /// <param name="messageIdentifier">The message identifier.</param>
        /// <param name="shouldDecide">The value indicating whether the handling code should decide on receiving the message or not.</param>
        public PragueMessageArgs(PragueMessageClass messageClass, PragueMessageIdentifier messageIdentifier, bool shouldDecide)
        {
            _messageClass = messageClass;
            _messageIdentifier = messageIdentifier;
            // Starts as NO_ERROR; handlers report a failure by setting ErrorCode on the shared
            // args instance.
            ErrorCode = PragueErrorCode.NO_ERROR;
            // Fixed at construction; the private setter means only this class can change it after
            // the args are raised.
            ShouldDecide = shouldDecide;
        }

        /// <summary>
        /// Gets the message class.
        /// </summary>
        public PragueMessageClass MessageClass => _messageClass;

        /// <summary>
        /// Gets the message identifier.
        /// </summary>
        public PragueMessageIdentifier MessageIdentifier => _messageIdentifier;

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        public PragueErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Gets the value indicating whether the generic event or action requires decision-making.
        /// For example, menu item click can require processing before the relevant message is sent to the prague.
        /// Otherwise, the message from the prague should be sent as soon as possible.
        /// </summary>
        public bool ShouldDecide { get; private set; }
    }

    /// <summary>
    /// Represents a generic event args for <see cref="IMessageDispatcher"/> instances that handle native Prague messages of various classes.
    /// </summary>
    /// <typeparam name="TMessage">The type of the handled prague message.</typeparam>
    [SuppressMessage("Microsoft.Design", "CA1005")]
    public class PragueMessageArgs<TMessage> : PragueMessageArgs
        where TMessage : class, IUnknownStruct
    {
        private readonly Lazy<TMessage> _message;
        private readonly bool _isProfileMessage;

        /// <summary>
        /// Initializes a new instance of the <see cref="PragueMessageArgs{TMessage}"/> class that handles a normal message.
        /// </summary>
        /// <param name="messageClass">The message class.</param>
        /// <param name="messageIdentifier">The message identifier.</param>
        /// <param name="shouldDecide">The value indicating whether the handling code should decide on receiving the message or not.</param>
        /// <param name="message">The native Prague message.</param>
        public PragueMessageArgs(PragueMessageClass messageClass, PragueMessageIdentifier messageIdentifier, bool shouldDecide, TMessage message)
            : base(messageClass, messageIdentifier, shouldDecide)
        {
            Guard.ArgumentIsNotNull(message, null, nameof(message));
            // Wrapping an existing message in a Lazy gives both constructors one path for reading
            // Message; the value is returned as given and no factory runs.
            _message = new Lazy<TMessage>(() => message);
            // Derived from the runtime type here, while the factory constructor must be told,
            // since its message does not exist yet.
            _isProfileMessage = message is ProfileBase;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PragueMessageArgs{TMessage}"/> class that handles a message created on demand.
        /// </summary>
        /// <param name="messageClass">The message class.</param>
        /// <param name="messageIdentifier">The message identifier.</param>
        /// <param name="shouldDecide">The value indicating whether the handling code should decide on receiving the message or not.</param>
        /// <param name="isProfileMessage">Defines if the message is a profile messages or not.</param>
        /// <param name="messageFactory">Creates a relevant native prague message for transferring to the dispatcher.</param>
        public PragueMessageArgs(PragueMessageClass messageClass, PragueMessageIdentifier messageIdentifier, bool shouldDecide, bool isProfileMessage, Func<TMessage> messageFactory)
            : base(messageClass, messageIdentifier, shouldDecide)
        {
            Guard.ArgumentIsNotNull(messageFactory, null, nameof(messageFactory));
            // The factory runs only on the first read of Message, so handlers that never read it
            // never create the native message. With the default Lazy mode the result, or an
            // exception from the factory, is cached and reused on later reads.
            _message = new Lazy<TMessage>(messageFactory);
            _isProfileMessage = isProfileMessage;
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public TMessage Message
        {
            get
            {
                var message = _message.Value;
                // The factory may return null; this turns that into a guard failure on every read,
                // because Lazy caches the null rather than retrying.
                Guard.ArgumentIsNotNull(message, null, nameof(message));
                return message;
            }
        }

        /// <summary>
        /// Gets the value indicating whether the message is a profile message or not.
        /// </summary>
        public bool IsProfileMessage => _isProfileMessage;
    }
}
