using System;

using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kes.UI.Services
{
    /// <summary>
    /// Stands in for secure input where none is present: it reports secure input as available and
    /// accepts every client registration without doing anything.
    /// </summary>
    public sealed class DummySecureInputService : ISecureInputService
    {
        public void Dispose()
        { }

        public bool IsSecureInputAvailable() => true;

        public T QueryInterface<T>()
        {
            // No interfaces are exposed, so any query throws instead of returning null.
            throw new NotSupportedException();
        }

        public bool RegisterInputClient(string clientId, ISecureInputCallback? callback) => true;

        public bool UnregisterInputClient(string clientId) => true;
    }
}
