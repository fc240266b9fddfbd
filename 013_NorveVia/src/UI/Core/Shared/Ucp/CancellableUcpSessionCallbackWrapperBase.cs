using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp
{
    /// <summary>
    /// Base class for <see cref="IUcpSessionCallback"/> implementation. Provides cancellation acceptor for calls in the represented contract.
    /// Very similar to <see cref="CancellableCallbackWrapperBase{TUcpSessionCallback}"/>, except allow to access <see cref="CancellableUcpSessionCallbackWrapperBase{TUcpSessionCallback}.UcpCallbackImplementation"/>
    /// </summary>
    /// <typeparam name="TUcpSessionCallback">Base for <see cref="IUcpSessionCallback"/></typeparam>
    public abstract class CancellableUcpSessionCallbackWrapperBase<TUcpSessionCallback> : CancellableCallbackWrapperBase<TUcpSessionCallback>
        where TUcpSessionCallback : class
    {
        protected CancellableUcpSessionCallbackWrapperBase(TUcpSessionCallback implementation)
        {
            // Null is rejected here so derived wrappers can use UcpCallbackImplementation without
            // checking.
            UcpCallbackImplementation = Guard.EnsureArgumentIsNotNull(implementation);
            // The hash code, written in hex, links later trace lines to the wrapped callback. It
            // is not a unique identity.
            _tracer.TraceInformation($"Wrapper created for callback with hash code - {UcpCallbackImplementation.GetHashCode():X}");
        }

        /// <summary>
        /// Gets <see cref="IUcpSessionCallback"/> wrapped by current instance
        /// </summary>
        protected TUcpSessionCallback UcpCallbackImplementation { get; }
    }
}
