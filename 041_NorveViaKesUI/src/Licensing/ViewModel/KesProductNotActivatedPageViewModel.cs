/*
 * Shows the page for a product without a license, adding one flag to the shared license-actions
 * page logic. IsNoActiveLicenseHidden is true only when the product runs standalone and its state
 * is neither Broken nor LicensePureKsvla. The flag is recomputed when the page is activated and
 * again on each product StateChanged while the page is active. Deactivate removes that handler, so
 * an inactive page stops updating the flag.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Kes.UI.Shell.Services.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
	public sealed class KesProductNotActivatedPageViewModel : KesLicenseActionsAwareViewModel
	{
		private readonly StandaloneModeProvider _standaloneModeProvider;
		private readonly IProductStateProvider _productStateProvider;

		public KesProductNotActivatedPageViewModel(
			KesLicenseStateProvider licenseStateProvider,
			KesLicenseActionsFactory licenseActionsFactory,
			IPersonalCloudStatusProvider personalCloudStatusProvider,
			PersonalCloudStatusEventsSubscription personalCloudStatusEvents,
			StandaloneModeProvider standaloneModeProvider,
			IKsvlaAvailabilityService ksvlaAvailabilityService,
			IProductStateProvider productStateProvider)
			: base(
				  licenseStateProvider,
				  licenseActionsFactory,
				  personalCloudStatusProvider,
				  personalCloudStatusEvents,
				  ksvlaAvailabilityService)
		{
			_standaloneModeProvider = Guard.EnsureArgumentIsNotNull(standaloneModeProvider);
			_productStateProvider = Guard.EnsureArgumentIsNotNull(productStateProvider);
		}

		public bool IsNoActiveLicenseHidden { get; private set; }

		public override void Activate()
		{
			base.Activate();

			// Computed right away because StateChanged only reports later changes.
			UpdateNoActiveLicenseVisibility();
			_productStateProvider.StateChanged += UpdateNoActiveLicenseVisibility;
		}

		public override void Deactivate()
		{
			base.Deactivate();

			_productStateProvider.StateChanged -= UpdateNoActiveLicenseVisibility;
		}

		private void UpdateNoActiveLicenseVisibility()
		{
			KesLicensingTracer.TraceInformation($"{GetType().Name} - updating no active license visibility. " +
				$"Is standalone: [{_standaloneModeProvider.IsStandalone}], Product State: [{_productStateProvider.ProductState}]");

			// For example, standalone with state Broken gives false; standalone with any state
			// other than the two listed gives true; non-standalone always gives false.
			IsNoActiveLicenseHidden = _standaloneModeProvider.IsStandalone
				&& _productStateProvider.ProductState.NotIn(
					State.Broken,
					State.LicensePureKsvla);
		}
	}
}
