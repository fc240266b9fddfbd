/*
 * Carries an outgoing message's subject, body and receiver together with its record. Only the body
 * can change after construction.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Claim
{
    public sealed class Message
    {
        public Message(string subject, string body, string receiver, EkaStruct record)
        {
            // Only the record is guarded, so subject, body and receiver may be null.
            Guard.ArgumentIsNotNull(record);

            Subject = subject;
            Body = body;
            Receiver = receiver;
            Record = record;
        }

        public EkaStruct Record { get; }
        public string Body { get; set; }
        public string Receiver { get; }
        public string Subject { get; }
    }
}
