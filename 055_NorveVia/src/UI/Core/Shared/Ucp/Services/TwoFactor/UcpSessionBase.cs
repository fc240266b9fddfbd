/*
 * Base for managed UCP sessions wrapping a native session object; it keeps the native session and
 * a result-code converter and offers text-image captcha renewal to callers.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Shared.Ucp.Extensions;

namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor
{
    public abstract class UcpSessionBase<TSessionBase> : UcpCallbackController, ICaptchaSession
        where TSessionBase : class, ISessionBase
    {
        protected TSessionBase UcpNativeSession { get; }

        protected UcpSessionBase(
            TSessionBase ucpNativeSession,
            Core.Ucp.IUcpResultCode<UcpResultCode> ucpResultCodeConverter,
            Framework.Log.ComponentTracer tracer)
            : base(tracer)
        {
            UcpNativeSession = Guard.EnsureArgumentIsNotNull(ucpNativeSession);
            _ucpResultCodeConverter =
                Guard.EnsureArgumentIsNotNull(ucpResultCodeConverter);
        }

        public ICancellable RenewTextImageCaptcha(ITextImageCaptchaRenewalCallback callback)
        {
            Guard.ArgumentIsNotNull(callback);

            Tracer.TraceDebug("Try renew textImage captcha");
            // Each call builds a fresh native adapter around the given callback and the shared
            // converter, so results come back as OnCaptchaRenewed or OnCaptchaRenewalError; the
            // native async operation is returned as an ICancellable.
            return UcpNativeSession.RenewCaptchaAsync(new UcpTextImageCaptchaRenewalNativeCallback(callback, _ucpResultCodeConverter)).ToCancellable();
        }

        private readonly Core.Ucp.IUcpResultCode<UcpResultCode> _ucpResultCodeConverter;
    }
}
