using System;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Proxy
{
    /// <summary>
    /// A pending request for proxy credentials, shown to the user in the credentials dialog. It is
    /// answered once: Complete hands the entered credentials (null when the user cancels) to the
    /// callback given by the request handler; Cancel, called by the product, drops the request and
    /// raises Cancelled so the dialog can close.
    /// </summary>
    public sealed class ProxyCredentialsRequest : ICancellable
    {
        private readonly Action<ProxyCredentials> _onCompleted;
        private int _isAnswered;

        public ProxyCredentialsRequest(ProxyAddress proxyAddress, ProxyCredentials proxyCredentials, Action<ProxyCredentials> onCompleted)
        {
            ProxyAddress = Guard.EnsureArgumentIsNotNull(proxyAddress);
            ProxyCredentials = Guard.EnsureArgumentIsNotNull(proxyCredentials);
            _onCompleted = Guard.EnsureArgumentIsNotNull(onCompleted);
        }

        public event EventHandler Cancelled;

        public ProxyAddress ProxyAddress { get; }

        public ProxyCredentials ProxyCredentials { get; }

        public bool IsAnswered => Volatile.Read(ref _isAnswered) != 0;

        public void Complete(ProxyCredentials proxyCredentials)
        {
            if (Interlocked.Exchange(ref _isAnswered, 1) == 0)
            {
                _onCompleted(proxyCredentials);
            }
        }

        public ResultCode Cancel()
        {
            if (Interlocked.Exchange(ref _isAnswered, 1) != 0)
            {
                return ResultCode.sFalse;
            }
            Cancelled?.Invoke(this, EventArgs.Empty);
            return ResultCode.sOk;
        }

        public T QueryInterface<T>() => this is T result ? result : throw new NotSupportedException(typeof(T).FullName);
    }
}
