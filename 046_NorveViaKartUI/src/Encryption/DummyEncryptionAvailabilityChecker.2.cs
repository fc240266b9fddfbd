/*
 * Reports that no kind of encryption is available, with all three checks fixed to false.
 */
using NorveVia.Kis.UI.Services.Encryption;

namespace NorveVia.Kart.UI.Encryption
{
    public sealed class DummyEncryptionAvailabilityChecker : IEncryptionAvailabilityChecker
    {
        public bool IsAnyEncryptionAvailable => false;
        public bool IsFleAvailable => false;
        public bool IsFdeAvailable => false;
    }
}
