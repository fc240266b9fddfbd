/*
 * Holds two injected delegates and uses them to build promo banner view models for a given promo
 * type: one for aggregated banners and one for single-feature banners. Both delegates are passed
 * through EnsureArgumentIsNotNull at construction. Each Create call forwards the type to its
 * delegate, so every banner comes from whatever factory the caller supplied.
 */
using System;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Migration.ViewModel.Factories
{
    public sealed class ExtendProtectionPromoViewModelFactory
    {
        public readonly Func<ExtendProtectionPromoType, ExtendProtectionPromoSpecificFeatureViewModel> _specificFeaturePromoFactory;
        public readonly Func<ExtendProtectionPromoType, ExtendProtectionPromoAggregatedViewModel> _aggregatedPromoFactory;

        public ExtendProtectionPromoViewModelFactory(
            Func<ExtendProtectionPromoType, ExtendProtectionPromoSpecificFeatureViewModel> specificFeaturePromoFactory,
            Func<ExtendProtectionPromoType, ExtendProtectionPromoAggregatedViewModel> aggregatedPromoFactory)
        {
            _specificFeaturePromoFactory = specificFeaturePromoFactory.EnsureArgumentIsNotNull(nameof(specificFeaturePromoFactory));
            _aggregatedPromoFactory = aggregatedPromoFactory.EnsureArgumentIsNotNull(nameof(aggregatedPromoFactory));
        }

        /// <summary>
        /// The delegate is called on each request, so what a call returns depends only on the
        /// supplied factory and not on any state held here.
        /// </summary>
        public ExtendProtectionPromoAggregatedViewModel CreateAggregatedItemPromoBanner(ExtendProtectionPromoType type) => _aggregatedPromoFactory(type);

        public ExtendProtectionPromoSpecificFeatureViewModel CreateSingleItemPromoBanner(ExtendProtectionPromoType type) => _specificFeaturePromoFactory(type);
    }
}
