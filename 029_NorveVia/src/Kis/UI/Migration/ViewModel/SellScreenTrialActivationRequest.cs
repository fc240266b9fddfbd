/*
 * Builds a confirmation request for activating a sell-screen trial. The constructor looks up the
 * target tier's product name and the current product name, logs its inputs, and picks one fixed
 * RequestState. All values are read-only after that.
 */
using System;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Migration.ViewModel
{
    public sealed class SellScreenTrialActivationRequest : ConfirmationObject
    {
        public enum RequestState
        {
            TrialOptOutFromPromoBanner,
            TrialOptInFromPromoBanner,
            TrialOptIn,
            FallbackTrialOptIn,
        }

        public SellScreenTrialActivationRequest(IProductNameProvider productNameProvider,
            IProductNameForTierProvider productNameForTierProvider,
            uint tier,
            bool isFromPromoBanner,
            bool isTrialOptOut)
        {
            Guard.ArgumentIsNotNull(productNameProvider, "productNameProvider");
            Guard.ArgumentIsNotNull(productNameForTierProvider, "productNameForTierProvider");

            bool isTargetTierSupported;
            // The support flag goes into a local first because C# cannot pass a property as an out
            // argument.
            TargetTier = productNameForTierProvider.GetProductName(ProductNameSettings.Default, tier, out isTargetTierSupported);
            IsTargetTierSupported = isTargetTierSupported;
            CurrentTier = productNameProvider.GetProductName();
            _trace.TraceInformation($@"Sell Screen Trial Request information: IsFromPromoBanner: {isFromPromoBanner}, IsTrialOptOut: {isTrialOptOut}, IsTargetTierSupported: {IsTargetTierSupported}");

            // Promo-banner requests ignore tier support. A non-banner opt-out throws
            // NotSupportedException. For example, isFromPromoBanner false, isTrialOptOut false and
            // an unsupported tier give FallbackTrialOptIn.
            State = isFromPromoBanner ? 
                    (isTrialOptOut ? RequestState.TrialOptOutFromPromoBanner : RequestState.TrialOptInFromPromoBanner) 
                    : (isTrialOptOut ? throw new NotSupportedException("Unavailable value for Sell Screen Trial Request state.") : 
                            (isTargetTierSupported ? RequestState.TrialOptIn : RequestState.FallbackTrialOptIn));
        }

        public bool IsTargetTierSupported { get; }

        public string TargetTier { get; }

        public string CurrentTier { get; }

        public RequestState State { get; }

        /// <summary>
        /// One static tracer is shared by all instances and written once per construction.
        /// </summary>
        private static readonly ComponentTracer _trace = ComponentTracer.Get(CoreTraceComponents.SellScreen);
    }
}
