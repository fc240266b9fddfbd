/*
 * Uses the same cancel gate as the other callbacks, extended with a third, interrupt notification.
 * Success, error and interrupt each trace the incoming call, then pass a deferred delegate to
 * CheckCanceled, which calls it only while Cancel has not been invoked. The two constructors
 * differ only in where the interrupt handler comes from. Identificator, the object's hash code,
 * tags every trace line, so a single callback's lifetime can be followed in the log.
 */
namespace NorveVia.UI.Core.Ucp
{
    using System;
    using Framework.Guards;
    using Framework.Log;
    using Log;

    /// <summary>
    /// A UCP account registration using uis token callback that can be canceled.
    /// Callback invocations after canceling are ignored.
    /// </summary>
    public sealed class CancellableUcpRegistrationByTokenCallback
    {
        static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.UcpCallbacks );

        /// <summary>
        /// Never null after construction: it is either the caller's delegate or a default that only
        /// traces an error.
        /// </summary>
        private readonly Action _onInterrupt;
        bool _isCanceled;
        readonly Action _onSuccess;
        readonly Action<int> _onError;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CancellableUcpRegistrationByTokenCallback( Action onSuccess, Action<int> onError )
        {
            Guard.ArgumentIsNotNull( onSuccess );
            Guard.ArgumentIsNotNull( onError );

            _onSuccess = onSuccess;
            _onError = onError;
            // With this constructor an interrupt is not forwarded anywhere. OnInterrupt writes an
            // error trace instead, and even that is suppressed once canceled.
            _onInterrupt = () => Tracer.TraceError( $"Cancelable registration by uis token callback {Identificator:X}. {nameof(OnInterrupt)} does not supported, ignore call" );

            Tracer.TraceInformation( $"Create cancelable registration by uis token callback {Identificator:X}" );
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CancellableUcpRegistrationByTokenCallback( Action onSuccess, Action<int> onError, Action onInterrupt )
        {
            Guard.ArgumentIsNotNull( onSuccess );
            Guard.ArgumentIsNotNull( onError );
            // Unlike the two-argument constructor, this one requires a caller-supplied interrupt
            // handler.
            Guard.ArgumentIsNotNull( onInterrupt );

            _onSuccess = onSuccess;
            _onError = onError;
            _onInterrupt = onInterrupt;

            Tracer.TraceInformation( $"Create cancelable registration by uis token callback {Identificator:X}" );
        }

        /// <summary>
        /// Cancels the callback. After cancelation, no other method invocations will passed.
        /// </summary>
        public void Cancel()
        {
            // One-way switch; later OnSuccess, OnError and OnInterrupt calls are traced and
            // dropped.
            _isCanceled = true;
            Tracer.TraceInformation( $"Cancelable registration by uis token callback {Identificator:X} is canceled" );
        }

        /// <summary>
        /// Notification about successful profile registration.
        /// </summary>
        public void OnSuccess()
        {
            Tracer.TraceInformation( $"Cancelable registration by uis token callback {Identificator:X}. {nameof(OnSuccess)}()" );
            CheckCanceled( () => _onSuccess(), nameof(OnSuccess) );
        }

        /// <summary>
        /// Notification about critical error.
        /// </summary>
        public void OnError( int resultCode )
        {
            Tracer.TraceInformation( $"Cancelable registration by uis token callback {Identificator:X}. {nameof(OnError)}(ErrorCode: {resultCode:X})" );
            CheckCanceled( () => _onError( resultCode ), nameof(OnError) );
        }

        /// <summary>
        /// Notification about interrupted registration.
        /// </summary>
        public void OnInterrupt()
        {
            Tracer.TraceInformation( $"Cancelable registration by uis token callback {Identificator:X}. {nameof(OnInterrupt)}()" );
            CheckCanceled( () => _onInterrupt(), nameof(OnInterrupt) );
        }

        /// <summary>
        /// Gets the identifier of this callback.
        /// </summary>
        public int Identificator => GetHashCode();

        /// <summary>
        /// Runs the action only while not canceled. The description is the caller's method name, so
        /// a dropped call is logged as, for example, "OnError call is ignored".
        /// </summary>
        private void CheckCanceled( Action action, string actionDescription )
        {
            if( _isCanceled )
            {
                Tracer.TraceInformation( $"{actionDescription} call is ignored since registration by uis token callback {Identificator:X} was canceled" );
            }
            else
            {
                action();
            }
        }
    }
}
