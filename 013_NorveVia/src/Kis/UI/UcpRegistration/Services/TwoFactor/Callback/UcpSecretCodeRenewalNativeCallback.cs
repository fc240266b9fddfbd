/*
 * Passes native secret-code renewal results to the UI ISecretCodeRenewalCallback. Both members are
 * explicit interface implementations, so they can only be called through an
 * ISecretCodeRenewalCallback2 reference. The renewed parameters are converted with Convert before
 * forwarding, and errors are traced as warnings and passed on with their result code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor.Callback
{
	public class UcpSecretCodeRenewalNativeCallback : UcpCallbackBase, ISecretCodeRenewalCallback2
	{
		public UcpSecretCodeRenewalNativeCallback(ISecretCodeRenewalCallback secretCodeRenewalCallback)
		{
			Guard.ArgumentIsNotNull(secretCodeRenewalCallback);

			_secretCodeRenewalCallback = secretCodeRenewalCallback;
		}

		bool ISecretCodeRenewalCallback2.OnSecretCodeRenewed(SecretCodeParams secretCode)
		{
			TraceInfo($".OnSecretCodeRenews({StructLogger.ToString(secretCode)})");
			// The UI callback gets the converted value, never the native SecretCodeParams.
			_secretCodeRenewalCallback.OnSecredCodeRenewed(secretCode.Convert());
			return true;
		}

		bool ISecretCodeRenewalCallback2.OnError(int resultCode)
		{
			Tracer.TraceWarning($".{nameof(ISecretCodeRenewalCallback2.OnError)}({StructLogger.ToString(resultCode)})");
			_secretCodeRenewalCallback.OnSecredCodeRenewalError(resultCode);
			return true;
		}

		private readonly ISecretCodeRenewalCallback _secretCodeRenewalCallback;
	}
}
