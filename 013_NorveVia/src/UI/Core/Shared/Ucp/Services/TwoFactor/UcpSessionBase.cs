/*
 * Base for UCP sign sessions. It holds the native session and the result code converter, both
 * required at construction, and supplies captcha renewal to subclasses. Renewal wraps the caller's
 * text-image callback in a native adapter, which converts captchas and error codes before it
 * passes them on.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Extensions;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor;

public abstract class UcpSessionBase<TSessionBase>
    : UcpCallbackController,
      ICaptchaSession
    where TSessionBase : class, ISessionBase
{
    private readonly IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;

    protected UcpSessionBase(TSessionBase ucpNativeSession,
                             IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
                             ComponentTracer tracer) : base(tracer)
    {
        UcpNativeSession = Guard.EnsureArgumentIsNotNull(ucpNativeSession);
        _ucpResultCodeConverter = Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
    }

    protected TSessionBase UcpNativeSession { get; }

    public ICancellable RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
    {
        Guard.ArgumentIsNotNull(callback);

        Tracer.TraceDebug("Try renew textImage captcha");

        // The cancellable comes from the native renewal operation, and the results arrive later
        // through the adapter rather than through this return value.
        return UcpNativeSession
              .RenewCaptchaAsync(new UcpTextImageCaptchaRenewalNativeCallback(callback, _ucpResultCodeConverter))
              .ToCancellable();
    }
}
