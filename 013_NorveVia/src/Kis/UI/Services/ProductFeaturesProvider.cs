using System;
using System.ComponentModel;

using NorveVia.UI.Common;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Guards;

using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NorveVia.Platform.NativeInterop.Eka.Product;

using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures.SafeKidsIntegration;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioIntegration;
using NorveVia.Platform.NativeInterop.Eka.KlDb;
using NorveVia.Platform.NativeInterop.Eka.Bl.KlDb.Contracts.Enumerations;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services
{
	/// <summary>
	/// Supplies product-specific visibility and enable rules for a few features; any other feature
	/// falls back to the base provider's default.
	/// </summary>
	internal sealed class ProductFeaturesProvider : BaseProductFeaturesProvider
	{
		public ProductFeaturesProvider(IUnityContainer container) : base(container)
		{
			Guard.ArgumentIsNotNull(container, nameof(container));
			Init();
		}

		protected override IProductFeature CreateBlControlledFeature(Product.Facade.ComponentStatusProvider.IComponentStatusProvider componentStatusProvider, ProductType productType, FeatureId featureId)
		{
			String blId;
			// Features with no BL id skip the custom rules and use the base behaviour.
			if (GetBlIdByFeatureId(featureId, out blId))
			{
				switch (featureId)
				{
					case FeatureId.Firewall:
					case FeatureId.AutoLicensing:
						{
							// The service is resolved lazily, so nothing is looked up until a rule
							// is first evaluated.
							var zalsalioIntegrationServiceFunc = ResolveLazy<IZalsalioIntegrationService>();
							return BaseProductFeaturesProvider.CreateBlControlledFeature(componentStatusProvider, 
								productType, 
								featureId, 
								blId, 
								static (feature, raiseStateChanged) => feature.IsAvailable, 
								(IProductFeature feature) => zalsalioIntegrationServiceFunc.Value.GetInstallationState() != ZalsalioInstallationState.NotInstalledZalsalioOk);
						}
					// Shown only while the parental control integration reports itself visible;
					// the enable rule always returns false, so the switch can never be turned on
					// here.
					case FeatureId.ParentalControl:
						{
							var safeKidsIntegration = ResolveLazy<ISafeKidsParentalControlIntegrationService>();
							return BaseProductFeaturesProvider.CreateBlControlledFeature(componentStatusProvider, 
								productType, 
								featureId, 
								blId,
								(IProductFeature feature, Action raiseStateChanged) => feature.IsAvailable && safeKidsIntegration.Value.IsParentalControlVisible,
								static (IProductFeature feature) => false);
						}
					// Mutually exclusive with ParentalControl: shown only when parental control is
					// not visible, so the two never appear together.
					case FeatureId.WebContentFilter:
						{
							var safeKidsIntegration = ResolveLazy<ISafeKidsParentalControlIntegrationService>();
							// The integration service is created on first use of the enable rule,
							// not when the feature is built.
							var installationService = new Lazy<IKlProductIntegrationService>(() => Container.Resolve<IKlProductIntegrationServiceFactory>()
							.CreateIntegrationService(KlProduct.Id.SafeKids));

							return BaseProductFeaturesProvider.CreateBlControlledFeature(componentStatusProvider, 
								productType,
								featureId, 
								blId, 
								(IProductFeature feature, Action raiseStateChanged) => feature.IsAvailable && !safeKidsIntegration.Value.IsParentalControlVisible,
								(IProductFeature feature) => !feature.IsAvailable || installationService.Value.GetInstallationState().State != ProductInstallationState.NotInstalledButWasInstalled);
						}
					// The visibility rule also hides a blocked feature; the enable rule disallows
					// the switch when the installation state is NotInstalledCpmOk.
					case FeatureId.MailProtector:
						{
							var installationService = ResolveLazy<IKsdeInstallationService>();
							return BaseProductFeaturesProvider.CreateBlControlledFeature(componentStatusProvider, 
								productType, 
								featureId, 
								blId, 
								// Override default scenario (ksde not installed but has cpm).
								// Breaks mail protection switch logic for scenario when user:
								//   - Manually : disables installed ksde (sets start type to disabled)
								//       or 
								//   - By the product's own operation : migration, uninstalling, upgrading.
								// To re-enable ksde, app bl will perform automatic actions on next app start or on entering to control center window.
								// App bl is not obligated to be launched at that time, that is why need this separate function here.
								static (IProductFeature feature, Action raiseStateChanged) => feature.IsAvailable && !feature.IsBlocked,
								// Disallow launching the product upgrade, only mda installed by cpm also.
								(IProductFeature feature) => !feature.IsAvailable || installationService.Value.GetInstallationState() != KsdeInstallationState.NotInstalledCpmOk);
						}
				}
			}

			// Reached both for unmapped features and for mapped ones not listed in the switch.
			return base.CreateBlControlledFeature(componentStatusProvider, productType, featureId);
		}
	}
}
