/*
 * Wraps a success delegate that receives a token string and an error delegate that receives a
 * result code, so that they stop firing once Cancel has been called. Each incoming callback first
 * traces the call, then goes through CheckCanceled, which either forwards to the stored delegate
 * or traces that the call was dropped. The cancel flag is set once and never cleared.
 */
namespace NorveVia.UI.Core.Ucp
{
    using System;
    using Framework.Guards;
    using Framework.Log;
    using NorveVia.Platform.BL.Contracts.SingleSignOn;
    using Log;

    /// <summary>
    /// A sign on callback that can be canceled.
    /// Callback invocations after canceling are ignored.
    /// </summary>
    public sealed class CancellableSingleSignOnCallback : ISingleSignOnCallback
    {
        static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.UcpCallbacks );

        /// <summary>
        /// Set only by Cancel; once true, there is no way back to forwarding.
        /// </summary>
        bool _isCanceled;
        readonly Action<string> _onSuccess;
        readonly Action<int> _onError;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CancellableSingleSignOnCallback( Action<string> onSuccess, Action<int> onError )
        {
            Guard.ArgumentIsNotNull( onSuccess );
            Guard.ArgumentIsNotNull( onError );

            _onSuccess = onSuccess;
            _onError = onError;

            Tracer.TraceInformation( $"Create cancelable SSO callback {GetHashCode():X}" );
        }

        /// <summary>
        /// Cancels the callback. After cancelation, no other method invocations will passed.
        /// </summary>
        public void Cancel()
        {
            _isCanceled = true;
            Tracer.TraceInformation( $"SSO callback {GetHashCode():X} is canceled" );
        }

        /// <summary>
        /// Callback on login successful completion.
        /// </summary>
        public void OnLoginSuccess( string uisToken )
        {
            // The token is traced through its sensitive-trace representation, not as raw text.
            // This trace is written even after cancellation, so a dropped call shows up as two
            // trace lines.
            Tracer.TraceInformation( $"Cancelable SSO callback {GetHashCode():X}. {nameof(OnLoginSuccess)}(UisToken: {uisToken.ToSensitiveTracesRepresentation()})" );
            CheckCanceled( () => _onSuccess( uisToken ), nameof(OnLoginSuccess) );
        }

        /// <summary>
        /// Callback on login error.
        /// </summary>
        public void OnLoginError( int resultCode )
        {
            Tracer.TraceInformation( $"Cancelable SSO callback {GetHashCode():X}. {nameof(OnLoginError)}(ErrorCode: {resultCode:X})" );
            CheckCanceled( () => _onError( resultCode ), nameof(OnLoginError) );
        }

        /// <summary>
        /// Shared gate for both callbacks: runs the deferred delegate only while not canceled, and
        /// otherwise only traces the dropped call by name.
        /// </summary>
        private void CheckCanceled( Action action, string actionDescription )
        {
            if( _isCanceled )
            {
                Tracer.TraceInformation( $"{actionDescription} call is ignored since SSO callback {GetHashCode()} was canceled" );
            }
            else
            {
                action();
            }
        }
    }
}
