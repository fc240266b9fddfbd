/*
 * Queries whether the product is bundled, returns two agreement file paths through out strings,
 * and accepts the EULA with a one-byte flag that chooses whether KSN is used.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
		[InterfaceAttribute(Id = 3568819757u)]
		public interface IKsdeBundleInfo: IUnknownInterface, IDisposable
		{
			ResultCode IsKsdeInstalledInBundle();
			ResultCode GetKsdeAgreementPath(out string path);
			ResultCode GetKsdeKSNAgreementPath(out string path);
			ResultCode AcceptKsdeEula([MarshalAs(UnmanagedType.U1)] bool useKsn);
		}
	}
}
