namespace NorveVia.UI.Core.Ucp
{
    using System;
    using Framework.Guards;
    using Framework.Log;
    using Log;

    /// <summary>
    /// Callback to be called after UCP session actions (like sign in/sign up, profile validation, credentials modification), providing cancel functionality.
    /// Mainly used to prevent calling callback when it's already captured during server communication, but no longer reachable.
    /// Use <see cref="CancellableUcpSessionCallback.Cancel"/> to prevent calling callbacks.
    /// </summary>
    public sealed class CancellableUcpSessionCallback : IUcpSessionCallback, ICreateSessionCallback<Captcha, ISignInSession>, ICreateSessionCallback<Captcha, ISignUpSession>,
                                                        ICaptchaRenewalCallback, ISecretCodeRenewalCallback
    {
        static readonly ComponentTracer Tracer = ComponentTracer.Get( CoreTraceComponents.Callbacks );

        /// <summary>
        /// One-way flag checked on every forwarded call. Nothing resets it.
        /// </summary>
        bool _isCanceled;
        readonly IUcpSessionCallback _ucpSessionCallbackImplementation;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CancellableUcpSessionCallback( IUcpSessionCallback impl )
        {
            Guard.ArgumentIsNotNull( impl );

            // Traced with the wrapped instance's hash so that later cancel and ignore traces can
            // be matched to it.
            Tracer.TraceInformation( $"Created cancelable callback for {impl} {impl.GetHashCode()}" );

            _ucpSessionCallbackImplementation = impl;
        }

        /// <summary>
        /// Cancel the callback invocations.
        /// </summary>
        public void Cancel()
        {
            // Calls already forwarded keep running. Only later calls are ignored.
            _isCanceled = true;
            Tracer.TraceInformation( $"Callback {_ucpSessionCallbackImplementation} {_ucpSessionCallbackImplementation.GetHashCode()} set canceled" );
        }

        /// <summary>
        /// Session creation successful.
        /// </summary>
        /// <param name="captcha">Captcha.</param>
        /// <param name="session">Session.</param>
        public void SessionCreated( Captcha captcha, ISignInSession session )
        {
            // The wrapped object must also implement the sign-in creation interface. Otherwise the
            // cast throws InvalidCastException here, and only when the call is not canceled.
            CheckCanceled( () => ((ICreateSessionCallback<Captcha, ISignInSession>) _ucpSessionCallbackImplementation).SessionCreated( captcha, session ) );
        }

        /// <summary>
        /// Session creation successful.
        /// </summary>
        /// <param name="captcha">Captcha.</param>
        /// <param name="session">Session.</param>
        public void SessionCreated( Captcha captcha, ISignUpSession session )
        {
            // Same as above for the sign-up creation interface.
            CheckCanceled( () => ((ICreateSessionCallback<Captcha, ISignUpSession>) _ucpSessionCallbackImplementation).SessionCreated( captcha, session ) );
        }

        /// <summary>
        /// Creating session fails.
        /// </summary>
        /// <param name="resultCode">Error code due to session creation failed.</param>
        void ICreateSessionCallback<Captcha, ISignInSession>.SessionCreationError( int resultCode )
        {
            // Implemented explicitly because both creation interfaces declare the same
            // SessionCreationError signature. Each implementation forwards through its own
            // interface.
            CheckCanceled( () => ((ICreateSessionCallback<Captcha, ISignInSession>) _ucpSessionCallbackImplementation).SessionCreationError( resultCode ) );
        }

        /// <summary>
        /// Creating session fails.
        /// </summary>
        /// <param name="resultCode">Error code due to session creation failed.</param>
        void ICreateSessionCallback<Captcha, ISignUpSession>.SessionCreationError( int resultCode )
        {
            CheckCanceled( () => ((ICreateSessionCallback<Captcha, ISignUpSession>) _ucpSessionCallbackImplementation).SessionCreationError( resultCode ) );
        }

        /// <summary>
        /// Occurs when authorization session with profile completed.
        /// </summary>
        public void OnLoginCompleted()
        {
            // The method group is bound here, before the cancel check. The bound method still runs
            // only if the callback is not canceled.
            CheckCanceled( _ucpSessionCallbackImplementation.OnLoginCompleted );
        }

        /// <summary>
        /// Occurs when authorization session due to error result code.
        /// </summary>
        /// <param name="resultCode">Error code.</param>
        public void OnLoginError( int resultCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnLoginError( resultCode ) );
        }

        /// <summary>
        /// Successfull anonymous account creation.
        /// </summary>
        public void OnAccountCreated()
        {
            CheckCanceled( _ucpSessionCallbackImplementation.OnAccountCreated );
        }

        /// <summary>
        /// Occurs when account creation session with profile completed.
        /// </summary>
        public void OnSignupCompleted()
        {
            CheckCanceled( _ucpSessionCallbackImplementation.OnSignupCompleted );
        }

        /// <summary>
        /// Occurs when account creation due to error result code.
        /// </summary>
        /// <param name="resultCode">Error code.</param>
        public void OnSignupError( int resultCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnSignupError( resultCode ) );
        }

        /// <summary>
        /// Occurs when session logged of.
        /// </summary>
        public void OnLogoff( int resultCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnLogoff( resultCode ) );
        }

        /// <summary>
        /// Occurs when session error happens.
        /// </summary>
        /// <param name="resultCode">Error code.</param>
        public void OnSessionError( int resultCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnSessionError( resultCode ) );
        }

        /// <summary>
        /// Occurs when captcha error happens.
        /// </summary>
        public void OnCaptchaError( int resultCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnCaptchaError( resultCode ) );
        }

        /// <summary>
        /// Occurs when credentials error happens.
        /// </summary>
        public void OnCredentialsError( int resultCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnCredentialsError( resultCode ) );
        }

        /// <summary>
        /// Occurs when secret code required.
        /// </summary>
        /// <param name="secretCode">Secret code params.</param>
        public void OnSecretCodeRequired( SecretCodeParams secretCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnSecretCodeRequired( secretCode ) );
        }

        /// <summary>
        /// Occurs when secret code error happens.
        /// </summary>
        /// <param name="resultCode">Error code.</param>
        /// <param name="secretCode">Secret code params.</param>
        public void OnSecredCodeError( int resultCode, Option<SecretCodeParams> secretCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnSecredCodeError( resultCode, secretCode ) );
        }

        /// <summary>
        /// Occurs when captcha successfully renewed.
        /// </summary>
        /// <param name="newCaptcha">New captcha.</param>
        public void OnCaptchaRenewed( Captcha newCaptcha )
        {
            // The renewal methods are reached through IUcpSessionCallback, so the wrapped object
            // does not need to implement the renewal interfaces itself.
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnCaptchaRenewed( newCaptcha ) );
        }

        /// <summary>
        /// Occurs when captcha renewal error happens.
        /// </summary>
        /// <param name="error">Error code.</param>
        public void OnCaptchaRenewalError( int error )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnCaptchaRenewalError( error ) );
        }

        /// <summary>
        /// Occurs when secret code successfully renewed.
        /// </summary>
        /// <param name="secretCode">New secret code.</param>
        public void OnSecredCodeRenewed( SecretCodeParams secretCode )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnSecredCodeRenewed( secretCode ) );
        }

        /// <summary>
        /// Occurs when secret code renewal error happens.
        /// </summary>
        /// <param name="error">Error code.</param>
        public void OnSecredCodeRenewalError( int error )
        {
            CheckCanceled( () => _ucpSessionCallbackImplementation.OnSecredCodeRenewalError( error ) );
        }

        /// <summary>
        /// Single gate for every forwarded call. Exceptions from the wrapped callback propagate to
        /// the caller.
        /// </summary>
        private void CheckCanceled( Action action )
        {
            if( !_isCanceled )
            {
                action();
            }
            else
            {
                Tracer.TraceInformation( $"Callback canceled for {_ucpSessionCallbackImplementation.GetHashCode()}" );
            }
        }
    }
}
