/*
 * Wraps one injected delegate that builds a TryTierActionViewModel from a feature id and a promo
 * type. The delegate is passed through EnsureArgumentIsNotNull when the factory is constructed.
 */
using System;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Migration.ViewModel.Factories
{
    public sealed class TryTierActionViewModelFactory
    {
        private readonly Func<FeatureId, ExtendProtectionPromoType, TryTierActionViewModel> _tryTierActionViewModelFactory;

        public TryTierActionViewModelFactory(Func<FeatureId, ExtendProtectionPromoType, TryTierActionViewModel> tryTierActionViewModelFactory)
        {
            _tryTierActionViewModelFactory = tryTierActionViewModelFactory.EnsureArgumentIsNotNull(nameof(tryTierActionViewModelFactory));
        }

        /// <summary>
        /// Both arguments go straight to the delegate in the same order, so the view model receives
        /// them unchanged.
        /// </summary>
        public TryTierActionViewModel Create(FeatureId featureId, ExtendProtectionPromoType promoType) => _tryTierActionViewModelFactory(featureId, promoType);
    }
}
