/*
 * Implements the secure-input service with members that do no work: availability, registration and
 * unregistration all return true, and no state is kept between calls.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.UI.Services
{
    public sealed class DummySecureInputService : ISecureInputService
    {
        public void Dispose()
        {
        }

        public bool IsSecureInputAvailable()
            => true;

        public T QueryInterface<T>()
        {
            // Every type argument ends here, so no further interface can be obtained from this
            // service.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Neither clientId nor callback is stored or checked, so null or duplicate ids also
        /// succeed and the callback is never invoked.
        /// </summary>
        public bool RegisterInputClient(
            string clientId,
            ISecureInputCallback callback)
            => true;

        public bool UnregisterInputClient(string clientId)
            => true;
    }
}
