/*
 * Builds the activation end page state from its parameters. It classifies the outcome once from
 * the license check and slot, then resolves the license info view model from the container with
 * per-call overrides. A hints provider is resolved first with the same check result, and the
 * parameters object is passed through so the info view model sees the same inputs.
 */
using System.Linq;

using NorveVia.Kes.UI.Activation.ViewModel.Hints;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
	public sealed class KesActivationEndPageViewModel : KesLicenseActivationPageViewModelBase
	{
		public KesActivationEndPageViewModel(IUnityContainer container, KesActivationEndPageParameters parameters)
		{
			Guard.ArgumentIsNotNull(container, null, nameof(container));
			Guard.ArgumentIsNotNull(parameters, null, nameof(parameters));

			// Validity is tested first, so an invalid check yields InvalidLicense even for a
			// reserved slot; a valid check becomes ValidReserveLicense only for
			// LicenseCell.Reserved.
			ActivationResult = !parameters.CheckInfo.IsValid()
				? ActivationResultType.InvalidLicense
				: parameters.LicenseCell == LicenseCell.Reserved
					? ActivationResultType.ValidReserveLicense
					: ActivationResultType.ValidActiveLicense;

			KesActivationEndPageLicenseHintsProvider kesActivationEndPageLicenseHintsProvider = container.Resolve<KesActivationEndPageLicenseHintsProvider>(new DependencyOverride(typeof(CheckInfoT), parameters.CheckInfo));
			// The property list is overridden with an empty sequence and the hint list with the
			// provider's output, which is computed before resolution.
			LicenseInfo = container.Resolve<KesEndPageLicenseInfoViewModel>(new DependencyOverride(typeof(System.Collections.Generic.IEnumerable<Kis.UI.Licensing.ViewModel.Properties.BaseLicensePropertyInfo>), Enumerable.Empty<Kis.UI.Licensing.ViewModel.Properties.BaseLicensePropertyInfo>()), new DependencyOverride(typeof(System.Collections.Generic.IEnumerable<Licensing.ViewModel.Hints.IKesLicenseHint>), kesActivationEndPageLicenseHintsProvider.GetLicenseHints()), new DependencyOverride<KesActivationEndPageParameters>(parameters));
			LicenseInfo.TraceLicensePropertiesAndHints();
		}


		public ActivationResultType ActivationResult { get; }

		public KesEndPageLicenseInfoViewModel LicenseInfo { get; }

		public enum ActivationResultType { ValidActiveLicense, ValidReserveLicense, InvalidLicense }

	}
}
