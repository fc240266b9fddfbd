/*
 * Checks a list of certificate holders for a purchase URL and IP address, writing a Trusted,
 * Untrusted or Unknown verdict into a ref value beside the result code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.TrustedCertificate
	{
		public enum CertificateType: uint
		{
			/// <summary>
			/// Tells Check whether the supplied certificate data is DER or PEM encoded.
			/// </summary>
			X509DER = 0,
			X509PEM = 1
		}

		public enum CheckVerdict: uint
		{
			Trusted = 0,
			Untrusted = 1,
			Unknown = 2
		}

		[InterfaceAttribute(Id = 3115974077u)]
		public interface IPurchaseCertificateChecker: IUnknownInterface, IDisposable
		{
			ResultCode Check(string url, string ipaddr, NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CertificateType type, IList<NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CertificateHolder> data, ref NorveVia.Platform.NativeInterop.Eka.Ksn.TrustedCertificate.CheckVerdict result);
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsPurchaseCertificateCheckerAvailable();
		}
	}
}
