/*
 * Interop licensing contract. It adds a key or an activation code, reads license info or checks
 * licenses, and revokes the primary license or a slot's secondary license.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
	using global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 3036631997)]
	public interface ILicensingWithAuthenticationRequest : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// The key arrives as a raw byte list, and substituteActive is marshaled as one byte. Both
		/// add calls return a CheckLicensesResult, while the revocations return a ResultCode.
		/// </summary>
		CheckLicensesResult AddKey(IList<byte> license, [MarshalAs(UnmanagedType.U1)] bool substituteActive);

		CheckLicensesResult AddActivationCode(string activationCode, [MarshalAs(UnmanagedType.U1)] bool substituteActive);

		CheckLicensesInfo GetLicensesInfo();

		CheckLicensesResult CheckLicenses();

		ResultCode RevokePrimaryLicense(LicenseCell licenseCell);

		ResultCode RevokeSecondaryLicense(string slotId, LicenseCell licenseCell);
	}
}
