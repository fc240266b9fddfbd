/*
 * Builds tier view models through the Unity container, supplying the tier, a promotable feature
 * and optional tier settings as dependency overrides while the container fills in the view model's
 * other dependencies. Both public creation methods funnel into one private resolve call.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage.Services.Interfaces;
using NorveVia.Kis.UI.Services.PromotabilityProviders;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage.Services
{
    public sealed class TierControlViewModelFactory : ITierControlViewModelFactory
    {
        private readonly IUnityContainer _container;

        public TierControlViewModelFactory(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        /// <summary>
        /// Customizable variant: the settings are passed through and the feature is fixed to
        /// PromotableFeature.None.
        /// </summary>
        public TierControlViewModel CreateCustomizable(KnownTiers tier, FrwTrialOfferTierSettings tierSettings) => 
            CreateTierControlViewModel(tier, PromotableFeature.None, tierSettings);

        /// <summary>
        /// Promotable variant: passes null for the tier settings.
        /// </summary>
        public TierControlViewModel CreatePromotable(KnownTiers tier, PromotableFeature promotableFeature) => 
            CreateTierControlViewModel(tier, promotableFeature, null);
        
        private TierControlViewModel CreateTierControlViewModel(KnownTiers tier, PromotableFeature promotableFeature, FrwTrialOfferTierSettings tierSettings)
        {
            // DependencyOverride matches by type, so any constructor parameter of these three
            // types receives the given value.
            return _container.Resolve<TierControlViewModel>(new ResolverOverride[]
            {
                new DependencyOverride<KnownTiers>(tier),
                new DependencyOverride<PromotableFeature>(promotableFeature),
                new DependencyOverride<FrwTrialOfferTierSettings>(tierSettings)
            });
        }
    }
}
