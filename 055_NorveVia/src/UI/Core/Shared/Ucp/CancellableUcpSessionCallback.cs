/*
 * Forwards every UCP session event to a wrapped IUcpSessionCallback, but only until Cancel is
 * called. After that, sign-in, sign-up, secret code, auth factor and captcha notifications are
 * traced and dropped. This lets a caller abandon a session flow without the wrapped callback
 * seeing late results. The wrapped instance is fixed at construction, and each argument is passed
 * through unchanged.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Enums;
using NorveVia.UI.Framework.Eka.Optional;

public sealed class CancellableUcpSessionCallback : CancellableUcpSessionCallbackWrapperBase<IUcpSessionCallback>,
    IUcpSessionCallback
{
    public CancellableUcpSessionCallback(IUcpSessionCallback impl)
        : base(impl)
    {
    }

#region ICreateSignInSessionCallback
    /// <summary>
    /// Each overload is chosen by the session type: one handles a sign-in session and the other a
    /// sign-up session. Each forwards to the matching overload on the wrapped callback.
    /// </summary>
    public void SessionCreated(UcpCaptchaParameters captchaParameters, ISignInSession session)
    {
        CheckCanceled(() => UcpCallbackImplementation.SessionCreated(captchaParameters, session));
    }

    public void SessionCreated(UcpCaptchaParameters captchaParameters, ISignUpSession session)
    {
        CheckCanceled(() => UcpCallbackImplementation.SessionCreated(captchaParameters, session));
    }

    /// <summary>
    /// Both closed ICreateSessionCallback interfaces declare SessionCreationError(int), so each is
    /// implemented explicitly. The cast picks the interface whose method should run, because a
    /// plain call would be ambiguous.
    /// </summary>
    void ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>.SessionCreationError(int resultCode)
    {
        CheckCanceled(() => ((ICreateSessionCallback<UcpCaptchaParameters, ISignInSession>)UcpCallbackImplementation).SessionCreationError(resultCode));
    }

    void ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>.SessionCreationError(int resultCode)
    {
        CheckCanceled(() => ((ICreateSessionCallback<UcpCaptchaParameters, ISignUpSession>)UcpCallbackImplementation).SessionCreationError(resultCode));
    }
#endregion

#region IUcpSessionCallback
    public void OnLoginCompleted()
    {
        // Passing the method group binds to UcpCallbackImplementation when CheckCanceled is
        // called, not when the delegate runs. This gives the same result as a lambda because the
        // property is get-only.
        CheckCanceled(UcpCallbackImplementation.OnLoginCompleted);
    }

    public void OnLoginError(int resultCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnLoginError(resultCode));
    }

    public void OnAccountCreated()
    {
        CheckCanceled(UcpCallbackImplementation.OnAccountCreated);
    }

    public void OnSignupCompleted()
    {
        CheckCanceled(UcpCallbackImplementation.OnSignupCompleted);
    }

    public void OnSignupError(int resultCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSignupError(resultCode));
    }

    public void OnLogoff(int resultCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnLogoff(resultCode));
    }

    public void OnSessionError(int resultCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSessionError(resultCode));
    }

    public void OnCaptchaError(int resultCode, UcpCaptchaParameters captchaParameters)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnCaptchaError(resultCode, captchaParameters));
    }

    public void OnCredentialsError(int resultCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnCredentialsError(resultCode));
    }

    public void OnSecretCodeRequired(SecretCodeParams secretCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSecretCodeRequired(secretCode));
    }
    
    /// <summary>
    /// The numbered variants carry AuthFactorParams or AuthFactorChangedResult instead of
    /// SecretCodeParams. They are forwarded on their own paths, so the wrapped callback receives
    /// whichever variant was raised.
    /// </summary>
    public void OnSecretCodeRequired2(AuthFactorParams authFactor)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSecretCodeRequired2(authFactor));
    }

    /// <summary>
    /// The secret code parameters may be absent here. The Option is handed on as received, without
    /// being unwrapped.
    /// </summary>
    public void OnSecredCodeError(int resultCode, Option<SecretCodeParams> secretCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSecredCodeError(resultCode, secretCode));
    }

    public void OnSecredCodeRenewed(SecretCodeParams secretCode)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSecredCodeRenewed(secretCode));
    }

    public void OnSecredCodeRenewed2(AuthFactorParams authFactor)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSecredCodeRenewed2(authFactor));
    }
    
    public void OnSecredCodeRenewalError(int error)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnSecredCodeRenewalError(error));
    }
    
    public void OnAuthFactorChanged(AuthFactorParams authFactor)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnAuthFactorChanged(authFactor));
    }

    public void OnAuthFactorChanged2(AuthFactorChangedResult result)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnAuthFactorChanged2(result));
    }
    
    public void OnAuthFactorChangedError(int error)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnAuthFactorChangedError(error));
    }
#endregion
}
