namespace NorveVia.UI.Core.Ucp
{
    using System;
    using Framework.Guards;
    using Framework.Log;
    using Log;

    /// <summary>
    /// A profile Completion callback that can be canceled.
    /// Callback invocations after canceling are ignored.
    /// </summary>
    public sealed class CancellableProfileCompletionCallback : IUcpProfileCompletionCallback
    {
        static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.UcpCallbacks );

        /// <summary>
        /// Cancellation is one-way: nothing resets it, so once set every later call is dropped.
        /// </summary>
        bool _isCanceled;
        readonly Action _onSuccess;
        readonly Action<int> _onError;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CancellableProfileCompletionCallback( Action onSuccess, Action<int> onError )
        {
            Guard.ArgumentIsNotNull( onSuccess );
            Guard.ArgumentIsNotNull( onError );

            _onSuccess = onSuccess;
            _onError = onError;

            Tracer.TraceInformation( $"Create cancelable profile completion callback {GetHashCode():X}" );
        }

        /// <summary>
        /// Cancels the callback. After cancelation, no other method invocations will passed.
        /// </summary>
        public void Cancel()
        {
            // Only calls that start after this point are suppressed. A call already inside
            // CheckCanceled still runs its action.
            _isCanceled = true;
            Tracer.TraceInformation( $"Cancelable profile completion callback {GetHashCode():X} is canceled" );
        }

        /// <summary>
        /// Related operation completed with success.
        /// </summary>
        public void OnSuccess()
        {
            // The incoming call is traced before the cancel check, so ignored calls still appear
            // in the trace.
            Tracer.TraceInformation( $"Cancelable profile completion callback {GetHashCode():X}. {nameof(OnSuccess)}()" );
            CheckCanceled( () => _onSuccess(), nameof(OnSuccess) );
        }

        /// <summary>
        /// Related operation failed.
        /// </summary>
        /// <param name="resultCode">Error code.</param>
        public void OnError( int resultCode )
        {
            Tracer.TraceInformation( $"Cancelable profile completion callback {GetHashCode():X}. {nameof(OnError)}(ErrorCode: {resultCode:X})" );
            CheckCanceled( () => _onError( resultCode ), nameof(OnError) );
        }

        /// <summary>
        /// Shared gate for every callback method. The wrapped delegate runs only while the callback
        /// has not been canceled.
        /// </summary>
        private void CheckCanceled( Action action, string actionDescription )
        {
            if( _isCanceled )
            {
                Tracer.TraceInformation( $"{actionDescription} call is ignored since profile completion callback {GetHashCode()} was canceled" );
            }
            else
            {
                action();
            }
        }
    }
}
