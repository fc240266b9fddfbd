/*
 * Defines a sealed page view model that adds almost nothing to its base view model. It forwards
 * eight injected services to the base constructor and overrides the chat-connection context
 * property with a fixed feature id.
 */
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Feature.Interfaces;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel.IdentityShield
{
	public sealed class PremiumIdentityShieldPageViewModel : PremiumIdentityShieldBaseViewModel
    {
	    /// <summary>
	    /// Does no work itself: each dependency is passed to the base constructor by position, so
	    /// this parameter order must stay matched to the base signature.
	    /// </summary>
	    public PremiumIdentityShieldPageViewModel(
		    ITileVisibilityProviderFactory tileVisibilityProviderFactory, 
		    FeaturePromoModeSelector promoModeSelector, 
		    IProductFeaturesProvider productFeaturesProvider,
		    IKisViewNavigator viewNavigator,
		    ProductUrlProvider urlProvider,
		    IIdentityShieldActionsProvider identityShieldActionsProvider,
		    IFeatureAvailableTiersProvider featureAvailableTiersProvider,
		    PurchaseScenarioHolder purchaseScenarioHolder
	    ) : base(
		    tileVisibilityProviderFactory, 
		    promoModeSelector, 
		    productFeaturesProvider, 
		    viewNavigator, 
		    urlProvider, 
		    identityShieldActionsProvider, 
		    featureAvailableTiersProvider,
		    purchaseScenarioHolder
	    ) { }
	    
	    /// <summary>
	    /// Expression-bodied, so every read creates a new parameters object from
	    /// FeatureId.HYBRID_ID_TOPIC instead of returning a cached one.
	    /// </summary>
	    protected override UcpConnectionChatParameters UcpConnectionChatContext =>  new (FeatureId.HYBRID_ID_TOPIC);
    } 
}
