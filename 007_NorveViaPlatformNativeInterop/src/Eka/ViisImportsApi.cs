/*
 * Names the readable fields of a certificate and the reasons its validation can fail.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksvla.Viis
	{
		/// <summary>
		/// Only the first two values are explicit and the rest count up, so Subject is 2 and
		/// DerImage is 10.
		/// </summary>
		public enum CertificateFields: uint
		{
			Version = 0,
			Issuer = 1,
			Subject,
			CommonName,
			Organization,
			OrganizationUnit,
			ValidFrom,
			ValidTo,
			SerialNumber,
			Fingerprint,
			DerImage
		}

		/// <summary>
		/// Stored in one byte; the 27 members run from 0 to 26 by implicit increment, so inserting
		/// a member shifts every later code.
		/// </summary>
		public enum CertificateValidationResults: byte
		{
			NotTimeValid = 0,
			NotTimeNested,
			Revoked,
			NotSignatureValid,
			NotValidForUsage,
			UntrustedRoot,
			RevocationStatusUnknown,
			Cyclic,
			InvalidExtension,
			InvalidPolicyConstraints,
			InvalidBasicConstraints,
			InvalidNameConstraints,
			HasNotSupportedNameConstraint,
			HasNotDefinedNameConstraint,
			HasNotPermittedNameConstraint,
			HasExcludedNameConstraint,
			PartialChain,
			CtlNotTimeValid,
			CtlNotSignatureValid,
			CtlNotValidForUsage,
			OfflineRevocation,
			NoIssuanceChainPolicy,
			InvalidCertificate,
			RemoteCertificateNameMismatch,
			Expired,
			InvalidChain,
			InvalidPurpose
		}
	}
}
