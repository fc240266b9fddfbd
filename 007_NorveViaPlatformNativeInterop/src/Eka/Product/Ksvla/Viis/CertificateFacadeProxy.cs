/*
 * Wraps a native object as ICertificateFacade through BaseProxy. There are five certificate
 * operations: fetching a host's chain, validating it, decoding one certificate, marking one
 * trusted and removing all trusted ones. Each throws the exception that NativeObjectCall.Absent()
 * returns, so callers receive no chain, results or fields.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class CertificateFacadeProxy : BaseProxy, ICertificateFacade
  {
    /// <summary>
    /// Only hands the pointers to BaseProxy.
    /// </summary>
    internal unsafe CertificateFacadeProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body never reads hostAddress or hostPort, and certificateChain stays unassigned
        /// because the throw comes first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ICertificateFacade.GetCertificateChain(string @hostAddress, ushort @hostPort, out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.Certificate> @certificateChain) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The call throws for every ProductType, and validationResults is left unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ICertificateFacade.Validate(global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ProductType @type, string @serviceAddress, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.Certificate> @certificateChain, out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.CertificateValidationResults> @validationResults) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The body never reads certificateData, so fields is never produced.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ICertificateFacade.Decode(global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.Certificate @certificateData, out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.CertificateField> @fields) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The body never reads the byte list or the validation results; it only throws.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ICertificateFacade.MarkCertificateTrusted(global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ProductType @type, global::System.Collections.Generic.IList<byte> @certificate, global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.CertificateValidationResults> @validationResults) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Returns no bool for any type; the throw is the only result.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ICertificateFacade.RemoveAllTrustedCertificates(global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.ProductType @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
