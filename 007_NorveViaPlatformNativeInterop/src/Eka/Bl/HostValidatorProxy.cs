/*
 * Implements IHostValidator over a native eka object held by BaseProxy. Both members throw the
 * exception from NativeObjectCall.Absent(), so even asking whether a validator is available ends
 * in an exception.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	// Bl : HostValidator

	internal unsafe class HostValidatorProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IHostValidator
	{
		internal HostValidatorProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
		{
		}
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IHostValidator.IsValidatorAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// certChain and url are never read, and verdict is never written, because the throw comes
        /// first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IHostValidator.ValidateCertificateByRawData(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CertificateHolder> @certChain, string @url, out global::NorveVia.Platform.NativeInterop.Eka.Bl.ValidateVerdict @verdict) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
