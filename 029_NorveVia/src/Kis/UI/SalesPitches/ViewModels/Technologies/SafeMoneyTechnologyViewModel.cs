/*
 * Card for safe banking, bound to the SafeMoney feature. If the feature is available at
 * construction, it keeps the safe banking settings. While the card is active, it raises
 * IsSafeMoneyEnabled again on each settings change. Its command opens safe banking with an empty
 * purchase scenario when the setting is enabled, or the safe money settings page otherwise, and
 * runs only while the feature is not blocked.
 */
using System;
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class SafeMoneyTechnologyViewModel : FeatureBoundTechnologyViewModel
{
    public ICommand NavigateToSafeBanking { get; init; }

    /// <summary>
    /// False when no settings were taken or when they report disabled.
    /// </summary>
    public bool IsSafeMoneyEnabled => _safeMoneySettings?.Enabled == true;

    private readonly SafeBankingSettings _safeMoneySettings;

    public SafeMoneyTechnologyViewModel(IProductFeaturesProvider productFeaturesProvider,
                                        ViewNavigator viewNavigator,
                                        ISettingsManager settingsManager)
        : base(productFeaturesProvider, FeatureId.SafeMoney, TechnologyType.SafeMoneyTechnology)
    {
        viewNavigator.ArgumentIsNotNull();
        settingsManager.ArgumentIsNotNull();

        // Availability is read only once, here. If the feature was unavailable at that moment, the
        // settings stay null for the card's whole lifetime.
        _safeMoneySettings = IsAvailable ? settingsManager.SafeMoneySettings : null;

        NavigateToSafeBanking = new ObservableCommand(() =>
            {
                if (IsSafeMoneyEnabled)
                {
                    Tracer.TraceInformation($"Safe money settings is enabled, navigate to SafeBankingUrlListPage");
                    viewNavigator.ShowSafeBanking(EmptyPurchaseScenario.Instance);
                }
                else
                {
                    Tracer.TraceInformation($"Safe money settings is disabled, navigate to SafeMoneySettingsPage");
                    viewNavigator.ShowSafeMoneySettings();
                }
            }, () => !IsBlocked);
    }

    public override void Activate()
    {
        // The base runs first, so IsBlocked is current before the settings state is raised.
        base.Activate();

        if (_safeMoneySettings != null)
        {
            _safeMoneySettings.Changed += OnSafeMoneySettingsChanged;
        }

        // Called even without settings, so bindings get the false value on activation.
        OnSafeMoneySettingsChanged();
    }

    public override void Deactivate()
    {
        base.Deactivate();

        if (_safeMoneySettings != null)
        {
            _safeMoneySettings.Changed -= OnSafeMoneySettingsChanged;
        }
    }

    /// <summary>
    /// Adapter that lets the Changed event reuse the parameterless handler.
    /// </summary>
    private void OnSafeMoneySettingsChanged(object sender, EventArgs e) => OnSafeMoneySettingsChanged();

    private void OnSafeMoneySettingsChanged()
    {
        Tracer.TraceInformation($"SafeMoney settings changed. {nameof(IsSafeMoneyEnabled)} = {IsSafeMoneyEnabled}");
        RaisePropertyChanged(nameof(IsSafeMoneyEnabled));
    }
}
