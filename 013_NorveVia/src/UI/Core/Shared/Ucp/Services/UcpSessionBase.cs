/*
 * Base for UCP sessions: it holds a native session and a result-code converter and provides
 * text-image captcha renewal for any session type. RenewTextImageCaptcha wraps the caller's
 * callback in a native callback that converts result codes, then starts the native renewal and
 * returns it as a cancellable.
 */
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp.Services;

public abstract class UcpSessionBase<TSessionBase> : BaseLogic, ICaptchaSession
    where TSessionBase : class, ISessionBase
{
    protected UcpSessionBase(
            TSessionBase ucpNativeSession,
            IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
            ComponentTracer tracer)
        : base(tracer)
    {
        UcpNativeSession = Guard.EnsureArgumentIsNotNull(ucpNativeSession);
        _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
    }

    public ICancellable RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
    {
        Guard.ArgumentIsNotNull(callback);
        Tracer.TraceDebug("Try renew textImage captcha");
        return UcpNativeSession
            .RenewCaptchaAsync(
                new Callback.UcpTextImageCaptchaRenewalNativeCallback(callback, _ucpResultCodeConverter))
            .ToCancellable();
    }

    /// <summary>
    /// Exposed to subclasses so they can issue their own native calls on the same session.
    /// </summary>
    protected TSessionBase UcpNativeSession { get; }
    protected readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
}
