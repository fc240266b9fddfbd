/*
 * Bridges native secret-code renewal notifications to a managed ISecretCodeRenewalCallback. Each
 * call is traced, its native parameters are converted with StructConverter, and the matching
 * OnSecredCodeRenewed, OnSecredCodeRenewalError or OnSecredCodeRenewed2 method is invoked; every
 * handler returns true.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.UI.Core.Shared.Ucp.Services.TwoFactor.Callback
{
    using SecretCodeParams = NorveVia.Platform.NativeInterop.Eka.Ucp.SecretCodeParams;
    using AuthFactorParams = NorveVia.Platform.NativeInterop.Eka.Ucp.AuthFactorParams;

    public sealed class UcpSecretCodeRenewalNativeCallback : UcpCallbackBase, ISecretCodeRenewalCallback2
    {
        public UcpSecretCodeRenewalNativeCallback(ISecretCodeRenewalCallback secretCodeRenewalCallback)
        {
            Guard.ArgumentIsNotNull(secretCodeRenewalCallback);

            _secretCodeRenewalCallback = secretCodeRenewalCallback;
        }

        bool ISecretCodeRenewalCallback2.OnSecretCodeRenewed(SecretCodeParams secretCode)
        {
            TraceInfo(".OnSecretCodeRenewed(" + StructLogger.ToString(secretCode) + ")");
            _secretCodeRenewalCallback.OnSecredCodeRenewed(StructConverter.Convert(secretCode));
            return true;
        }

        /// <summary>
        /// Failure codes are forwarded as raw integers, without conversion to UcpResultCode.
        /// </summary>
        bool ISecretCodeRenewalCallback2.OnError(int resultCode)
        {
            Tracer.TraceWarning($".OnError({StructLogger.ToString(resultCode)})");
            _secretCodeRenewalCallback.OnSecredCodeRenewalError(resultCode);
            return true;
        }

        /// <summary>
        /// Only the converted auth factor is passed to OnSecredCodeRenewed2, and like the other
        /// handlers this returns true.
        /// </summary>
        public bool OnSecretCodeRenewed2(int status, AuthFactorParams authFactor)
        {
            TraceInfo(".OnSecretCodeRenewed2(" +StructLogger.ToString(authFactor)+ ")");
            _secretCodeRenewalCallback.OnSecredCodeRenewed2(StructConverter.Convert(authFactor));
            return true;
        }

        private readonly ISecretCodeRenewalCallback _secretCodeRenewalCallback;
    }
}
