/*
 * Event data for a message identified by class and identifier, with an error code and a
 * ShouldDecide flag. The generic subclass adds a payload and a profile flag. The payload comes
 * either from a ready object or from a factory that runs only when Message is first read.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using IUnknownStruct = NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct;

namespace NorveVia.UI.Platform.Services.Settings
{
    public class PragueMessageArgs : EventArgs
    {
        public PragueMessageArgs(
            PragueMessageClass messageClass,
            PragueMessageIdentifier messageIdentifier,
            bool shouldDecide)
        {
            _messageClass = messageClass;
            _messageIdentifier = messageIdentifier;
            // ErrorCode starts as Ok, and its public setter lets whoever holds the args change it
            // after construction.
            ErrorCode = PragueErrorCode.Ok;
            ShouldDecide = shouldDecide;
        }

        public PragueMessageClass MessageClass => _messageClass;
        public PragueMessageIdentifier MessageIdentifier => _messageIdentifier;
        public PragueErrorCode ErrorCode { get; set; }
        public bool ShouldDecide { get; private set; }

        private readonly PragueMessageClass _messageClass;
        private readonly PragueMessageIdentifier _messageIdentifier;
    }

    public class PragueMessageArgs<TMessage> : PragueMessageArgs where TMessage : class, IUnknownStruct
    {
        public PragueMessageArgs(
            PragueMessageClass messageClass,
            PragueMessageIdentifier messageIdentifier,
            bool shouldDecide,
            TMessage message)
            : base(messageClass, messageIdentifier, shouldDecide)
        {
            Guard.ArgumentIsNotNull(message, nameof(message));

            // Wrapping the ready object in a Lazy lets both constructors share one field and one
            // Message getter.
            _message = new Lazy<TMessage>(() => message);
            // Here the profile flag comes from the payload's runtime type; the factory constructor
            // takes it from the caller instead, because checking the type would force the factory
            // to run.
            _isProfileMessage = message is ProfileBase;
        }

        public PragueMessageArgs(
            PragueMessageClass messageClass,
            PragueMessageIdentifier messageIdentifier,
            bool shouldDecide,
            bool isProfileMessage,
            Func<TMessage> messageFactory)
            : base(messageClass, messageIdentifier, shouldDecide)
        {
            Guard.ArgumentIsNotNull(messageFactory, nameof(messageFactory));

            // The factory runs at most once, on the first read of Message; the default Lazy mode
            // is thread-safe, and an exception thrown by the factory is cached and rethrown on
            // later reads.
            _message = new Lazy<TMessage>(messageFactory);
            _isProfileMessage = isProfileMessage;
        }

        public TMessage Message
        {
            get
            {
                TMessage message = _message.Value;

                // A factory may return null, which the constructor's check cannot catch, so the
                // value is checked here on every read.
                Guard.ArgumentIsNotNull(message, nameof(message));

                return message;
            }
        }

        public bool IsProfileMessage => _isProfileMessage;

        private readonly Lazy<TMessage> _message;
        private readonly bool _isProfileMessage;
    }
}
