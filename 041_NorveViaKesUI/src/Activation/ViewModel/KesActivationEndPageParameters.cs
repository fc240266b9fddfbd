/*
 * Immutable set of inputs for the activation end page: the license check result, the license slot
 * and a primary flag.
 */
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
	public sealed class KesActivationEndPageParameters
	{
		public KesActivationEndPageParameters(CheckInfoT checkInfo, LicenseCell licenseCell, bool isPrimary)
		{
			// Only the check result is null-checked, because the end page view model reads it
			// unconditionally.
			Guard.ArgumentIsNotNull(checkInfo, null, nameof(checkInfo));

			CheckInfo = checkInfo;
			LicenseCell = licenseCell;
			IsPrimary = isPrimary;
		}

		public CheckInfoT CheckInfo { get; }

		public LicenseCell LicenseCell { get; }

		public bool IsPrimary { get; }
	}
}
