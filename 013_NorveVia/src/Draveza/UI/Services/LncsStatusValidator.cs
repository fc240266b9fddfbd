/*
 * Treats the license status as valid in every case except one: the state is Lncs and the invalid
 * reason is anything other than WrongProduct.
 */
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Services
{
	public class LncsStatusValidator
	{
		private readonly IActiveLicenseStateProvider _licensingStatusProvider;

		public LncsStatusValidator(IActiveLicenseStateProvider licensingStatusProvider)
		{
			_licensingStatusProvider = licensingStatusProvider;
		}

		public bool HasValidLicenseStatus()
		{
			return _licensingStatusProvider.LicenseState != LicenseState.Lncs || _licensingStatusProvider.InvalidReason == InvalidReason.WrongProduct;
		}
	}
}
