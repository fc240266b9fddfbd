/*
 * Drives the tiers-comparison screen when it is opened from a feature promotion. It reads the
 * promoted feature id and an optional trial tier from region context parameters. On navigation in,
 * it hands the base confirmation step a callback that raises a trial request for that tier, if one
 * was supplied, and confirming the request starts SaaS activation. Leaving the view records a
 * close event and then calls Finish on the statistics sink. Every statistics event is tagged with
 * the feature id and the canceled-promo-screen source.
 */
using Prism.Regions;
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common.Navigation;

namespace NorveVia.Kis.UI.Migration.ViewModel.SaasTiersComparision
{
    public class PromotionScenarioSaasTiersComparisionViewModel : SaasTiersComparisionViewModel, INavigationAware
    {
        /// <summary>
        /// Keys for the region context parameters: whoever navigates here must supply the feature
        /// key, while the trial tier key is optional.
        /// </summary>
        public const string FeatureParameterName = "feature";

        public const string TrialActivationTierParameterName = "trialActivationTier";

        private readonly SaasFeaturesPromoStatisticsSink _statisticsSink;

        private readonly FeatureId _featureId;

        /// <summary>
        /// Null means no trial request is raised after the user confirmation step.
        /// </summary>
        private readonly RequestTier? _trialActivationTier;

        public PromotionScenarioSaasTiersComparisionViewModel(
            ViewNavigator viewNavigator,
            PurchaseCommandExecuter purchaseCommandExecuter,
            TrialOrFreeSaasActivationLauncher saasActivationLauncher,
            PurchaseScenarioHolder purchaseScenarioHolder,
            RegionContextParametersRetriever parametersRetriever,
            LicenseNotificationsDispatcher licenseNotificationsDispatcher,
            SaasFeaturesPromoStatisticsSink statisticsSink)
            : base(viewNavigator, purchaseCommandExecuter, saasActivationLauncher, purchaseScenarioHolder, licenseNotificationsDispatcher)
        {
            Guard.ArgumentIsNotNull(parametersRetriever);
            Guard.ArgumentIsNotNull(statisticsSink);

            // The assertion checks the lookup's boolean result, so navigating here without a
            // feature parameter fails this assert.
            Guard.Assert(parametersRetriever.TryExtractParameter(FeatureParameterName, out _featureId),
                $"Parameter '{FeatureParameterName}' value is missing.", $"{nameof(parametersRetriever)}.{nameof(parametersRetriever.TryExtractParameter)}({nameof(FeatureParameterName)}, out {nameof(_featureId)})");

            // The return value is ignored because the trial tier is optional and may stay unset.
            parametersRetriever.TryExtractParameter(TrialActivationTierParameterName, out _trialActivationTier);

            _statisticsSink = statisticsSink;
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            ShowUserConfirmation(RaiseTryTrialRequestIfNeeded);
        }

        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            base.OnNavigatedFrom(navigationContext);

            Trace.TraceInformation($"Finish promotion scenario on navigation from {GetType().Name}");

            // The close event is added before Finish so that it reaches the sink before the sink
            // is finished.
            AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.Button3ShowClose);

            _statisticsSink.Finish();
        }

        private void RaiseTryTrialRequestIfNeeded()
        {
            // Only a supplied tier leads to a trial request; otherwise the screen just logs and
            // stays as it is.
            if (_trialActivationTier != null)
            {
                Trace.TraceInformation($"Show TryTrialRequest for {_trialActivationTier} tier");
                RaiseTryTrialRequest(_trialActivationTier.Value);
            }
            else
            {
                Trace.TraceInformation($"Don't show TryTrialRequest");
            }
        }

        protected override void RaiseTryTrialRequest(RequestTier tier)
        {
            // Uses the sell-screen overload, which also records the trial tier and the button
            // type, before the dialog is raised.
            AddFeatureUsageStatistics(ContextualPromotionStatisticsSellScreenEvent.Button3ShowClose);

            var tryTrialRequest = new SaasTryTrialRequestViewModel(tier);

            // The first callback runs on confirmation and the second on cancel, so only
            // confirmation starts activation for the requested tier.
            TryTrialRequest.Raise(tryTrialRequest, () =>
            {
                Trace.TraceInformation($"TryTrialRequest was confirmed");
                SaasActivationLauncher.StartActivation(tier);
            }, () => Trace.TraceInformation($"TryTrialRequest was canceled"));
        }

        /// <summary>
        /// The overload is picked by the enum type: both enums have Button3ShowClose, so the
        /// argument's type decides whether the short record or the sell-screen record is written.
        /// </summary>
        private void AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent ev)
        {
            _statisticsSink.AddEvent(_featureId, ContextualPromotionStatisticsSource.CanceledPromoScreen, ev);
        }

        private void AddFeatureUsageStatistics(ContextualPromotionStatisticsSellScreenEvent ev)
        {
            // Reads the tier from the field, not from the method argument, and casts it to uint.
            // On the path through RaiseTryTrialRequestIfNeeded the field is non-null, because that
            // method checks it first.
            _statisticsSink.AddEvent(_featureId, ContextualPromotionStatisticsSource.CanceledPromoScreen, true, (uint)_trialActivationTier.Value, ContextualPromotionStatisticsSellScreenButtonType.Button3, ev);
        }
    }
}
