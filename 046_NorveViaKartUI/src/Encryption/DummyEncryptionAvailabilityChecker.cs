/*
 * Reports every encryption kind as unavailable, so callers always treat encryption as absent.
 */
using NorveVia.Kis.UI.Services.Encryption;

using JetBrains.Annotations;

namespace NorveVia.Kart.UI.Encryption
{
    [UsedImplicitly]
    public sealed class DummyEncryptionAvailabilityChecker : IEncryptionAvailabilityChecker
    {
        public bool IsAnyEncryptionAvailable => false;
        public bool IsFleAvailable => false;
        public bool IsFdeAvailable => false;
    }
}
