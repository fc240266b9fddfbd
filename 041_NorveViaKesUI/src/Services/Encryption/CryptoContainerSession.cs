/*
 * Wraps a native crypto archive session so callers can poll its progress and request cancellation.
 * Each GetStatistics call builds a new statistics object from the native snapshot.
 */
using NorveVia.Platform.NativeInterop.Eka.FileEncryption;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Services.Encryption
{
    public class CryptoContainerSession
    {
        private readonly ICryptoArchiveSession _session;

        public CryptoContainerSession(ICryptoArchiveSession session)
        {
            Guard.ArgumentIsNotNull(session);
            _session = session;
        }

        public CryptoContainerStatistics GetStatistics()
        {
            return new CryptoContainerStatistics(_session.GetStatistics());
        }

        public bool Cancel()
        {
            return _session.Cancel();
        }
    }
}
