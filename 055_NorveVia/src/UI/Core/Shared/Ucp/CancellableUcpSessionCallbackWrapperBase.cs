/*
 * Base for wrappers around a session callback. It stores the required implementation once, and
 * forwards the two captcha renewal events to it through the cancel check. Subclasses reach the
 * implementation through UcpCallbackImplementation and add forwarding for their own events.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

public abstract class CancellableUcpSessionCallbackWrapperBase<TUcpSessionCallback>
    : CancellableCallbackWrapperBase<TUcpSessionCallback>, ITextImageCaptchaRenewalCallback
    where TUcpSessionCallback : class, ITextImageCaptchaRenewalCallback
{
    /// <summary>
    /// A null implementation is rejected by the guard. The trace logs the wrapped object's hash
    /// code, which differs from the wrapper's own hash code in later traces.
    /// </summary>
    protected CancellableUcpSessionCallbackWrapperBase(TUcpSessionCallback implementation)
    {
        UcpCallbackImplementation = Guard.EnsureArgumentIsNotNull(implementation);
        _tracer.TraceInformation($"Wrapper created for callback with hash code - {UcpCallbackImplementation.GetHashCode():X}");
    }


    protected TUcpSessionCallback UcpCallbackImplementation { get; }

#region ICaptchaRenewalCallback
    /// <summary>
    /// The type constraint guarantees that the implementation has these captcha methods, so they
    /// are forwarded without a cast.
    /// </summary>
    public void OnCaptchaRenewed(TextImageCaptcha newCaptcha)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnCaptchaRenewed(newCaptcha));
    }

    public void OnCaptchaRenewalError(UcpResultCode error)
    {
        CheckCanceled(() => UcpCallbackImplementation.OnCaptchaRenewalError(error));
    }
#endregion
}
