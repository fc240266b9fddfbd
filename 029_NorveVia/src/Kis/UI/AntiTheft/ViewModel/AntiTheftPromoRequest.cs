/*
 * Decides whether the anti-theft promo should be shown and, if so, raises an interaction request
 * that carries a newly created notification view model. The decision runs four checks in order.
 * The feature must be available and not blocked, anti-theft must be disabled in settings, the
 * promo controller service must exist, and the controller must report that the promo is needed.
 * The first failing check returns false with a debug trace, so the native query runs only when all
 * earlier checks pass. Callers start the whole sequence through RaiseIfRequired.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    public sealed class AntiTheftPromoRequest : InteractionRequest<AntiTheftPromoNotificationViewModel>
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("AntiTheft");
        private readonly IProductFeature _feature;
        private readonly ISettingsManager _settingsManager;
        private readonly OptionalService<IAntiTheftPromoController> _promoController;
        private readonly Func<AntiTheftPromoNotificationViewModel> _promoNotificationViewModelFactory;

        public AntiTheftPromoRequest(IProductFeaturesProvider productFeaturesProvider,
                                     ISettingsManager settingsManager,
                                     OptionalService<IAntiTheftPromoController> promoController,
                                     Func<AntiTheftPromoNotificationViewModel> promoNotificationViewModelFactory)
        {
            Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));

            // The feature object is looked up once; each later check reads its current
            // availability and block state from this same instance.
            _feature = productFeaturesProvider.GetFeatureById(FeatureId.AntiTheft);
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
            _promoController = Guard.EnsureArgumentIsNotNull(promoController);
            // A factory is held instead of an instance, so every raise gets a fresh view model.
            _promoNotificationViewModelFactory = Guard.EnsureArgumentIsNotNull(promoNotificationViewModelFactory);
        }

        public void RaiseIfRequired()
        {
            // When the promo is not needed, no view model is created and nothing is raised.
            if (ShouldShowPromo())
                Raise(_promoNotificationViewModelFactory());
        }

        private bool ShouldShowPromo()
        {
            // Both conditions are needed: an available but blocked feature still suppresses the
            // promo.
            if (!_feature.IsAvailable || _feature.IsBlocked)
            {
                _tracer.TraceDebug("Don't show promo - feature unavailable or blocked.");
                return false;
            }

            if (_settingsManager.AntiTheftSettings.GetSettings().IsEnabled)
            {
                _tracer.TraceDebug("Don't show promo - feature enabled.");
                return false;
            }

            if (!_promoController.IsAvailable)
            {
                _tracer.TraceDebug("Don't show promo - promo controller unavailable.");
                return false;
            }

            // Reached only after the three earlier checks pass, so the controller is never queried
            // when the feature is unusable, already enabled or has no controller.
            var result = _promoController.ServiceInstance.IsNeedAntiTheftPromo();
            _tracer.TraceDebug($"IsNeedAntiTheftPromo result: {result}.");

            // Any code other than Success, whether an error or a plain "not needed",
            // hides the promo.
            return result == ResultCode.sOk;
        }
    }
}
