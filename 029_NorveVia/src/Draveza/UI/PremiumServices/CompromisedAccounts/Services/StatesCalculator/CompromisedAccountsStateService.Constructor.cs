using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using MonitoringTaskSettings = NorveVia.UI.Platform.Services.Settings.TaskManager2.MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>;

namespace NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator;

public abstract partial class CompromisedAccountsStateService
{
    /// <summary>
    /// The settings (and the calculator built over them) are taken only when the feature is
    /// available; otherwise the tile reports NotAvailable. ZENNONIX products have no storage
    /// subscription, so storage changes never update their state.
    /// </summary>
    protected CompromisedAccountsStateService(
        ProductType productType,
        IProductFeaturesProvider productFeaturesProvider,
        Func<DetectedCompromisedAccountsStorageEventsSubscription> compromisedAccountsStorageEventsSubscriptionProvider,
        FeatureId compromisedAccountsFeatureId,
        Func<MonitoringTaskSettings> settingsProvider,
        Func<MonitoringTaskSettings, CompromisedAccountsStateCalculator> stateCalculatorFactory)
        : base("CompromisedAccounts")
    {
        Guard.ArgumentIsNotNull(productFeaturesProvider);
        Guard.ArgumentIsNotNull(compromisedAccountsStorageEventsSubscriptionProvider);
        Guard.ArgumentIsNotNull(settingsProvider);
        Guard.ArgumentIsNotNull(stateCalculatorFactory);

        _compromisedAccountsFeatureId = compromisedAccountsFeatureId;
        _compromisedAccountsFeature = productFeaturesProvider.GetFeatureById(compromisedAccountsFeatureId);
        _compromisedAccountsSettings = _compromisedAccountsFeature.IsAvailable
            ? Option.Some(settingsProvider())
            : Option<MonitoringTaskSettings>.None;
        _compromisedAccountsStorageEventsSubscription = !productType.IsZennonix()
            ? Option.Some(compromisedAccountsStorageEventsSubscriptionProvider())
            : Option<DetectedCompromisedAccountsStorageEventsSubscription>.None;
        _compromisedAccountsStateCalculator = _compromisedAccountsSettings.Lift(stateCalculatorFactory);
    }
}
