using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
	/// <summary>
	/// Provides access to product license.
	/// </summary>
	[Interface(Id = 4287515620u)]
	public interface IProductLicensing : IUnknownInterface, IDisposable
	{
		/// <summary>
		/// Gets primary license information.
		/// </summary>
		/// <param name="licenseCell">License importance level.</param>
		/// <returns>License check info.</returns>
		CheckInfo GetPrimaryLicenseInfo(LicenseCell licenseCell);

		/// <summary>
		/// Checks activtion and license code applicability.
		/// </summary>
		/// <param name="activationCode">Activation code.</param>
		/// <returns>True when both codes are valid and can work togather, false otherwise.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		bool CheckLicenseImageApplicability(string activationCode, IList<byte> image, LicenseType imageRole, ref CheckInfo checkInfo);

		/// <summary>
		/// Gets Previous Stored License Cell Info
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetPreviousLicenseInfo(LicenseCell licenseCell, ref CheckInfo checkInfo);

		/// <summary>
		/// Clears Old Product Secure Storages
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ClearOldProductSecureStorages();
	}
}
