/*
 * Card for cloud threat intelligence, bound to the Ksn feature. While active, it copies the
 * agreement service's acceptance flag into IsKsnAgreementAccepted. Its command uses that flag to
 * choose between the agreement confirmation page and the additional protection settings page. The
 * command can run only while the feature is not blocked. The flag is meaningful only after
 * Activate, and Deactivate removes the subscription.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.SalesPitches.Models;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.Kis.UI.Services.Ksn;

namespace NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

public sealed class CloudThreatIntelTechnologyViewModel : FeatureBoundTechnologyViewModel
{
    public ICommand NavigateToKsnCommand { get; init; }

    /// <summary>
    /// Starts false until Activate reads the service. The setter is private, so only the acceptance
    /// handler changes the value.
    /// </summary>
    private bool _isKsnAgreementAccepted;
    public bool IsKsnAgreementAccepted
    {
        get => _isKsnAgreementAccepted;
        private set => SetProperty(ref _isKsnAgreementAccepted, value);
    }

    private readonly IKsnAgreementService _ksnAgreementService;

    public CloudThreatIntelTechnologyViewModel(IProductFeaturesProvider productFeaturesProvider,
                                               IKisViewNavigator kisViewNavigator,
                                               IKsnAgreementService ksnAgreementService)
        : base(productFeaturesProvider, FeatureId.Ksn, TechnologyType.CloudThreatIntel)
    {
        // The navigator is only checked here; the command lambda captures it instead of storing it
        // in a field.
        kisViewNavigator.ArgumentIsNotNull();
        _ksnAgreementService = ksnAgreementService.EnsureArgumentIsNotNull();

        // Picks the target each time it runs, from the current flag: when the agreement is
        // accepted it goes to the additional protection settings, otherwise to the agreement
        // confirmation.
        NavigateToKsnCommand = new ObservableCommand(() =>
        {
            if (IsKsnAgreementAccepted)
            {
                Tracer.TraceInformation($"Navigate to KSN statistics page");
                kisViewNavigator.ShowAdditionalProtectionSettings();
            }
            else
            {
                Tracer.TraceInformation($"Navigate to KSN Agreement");
                kisViewNavigator.ShowKsnFeedbackConfirmation();
            }
        }, () => !IsBlocked);
    }

    public override void Activate()
    {
        base.Activate();

        _ksnAgreementService.OnAgreementAcceptanceChanged += OnKsnAgreementAcceptanceChanged;
        // Called once directly so the flag matches the current acceptance even if no change event
        // fires after subscribing.
        OnKsnAgreementAcceptanceChanged();
    }

    public override void Deactivate()
    {
        base.Deactivate();

        // Unsubscribing stops the service from holding a reference to this card and updating it
        // while it is inactive.
        _ksnAgreementService.OnAgreementAcceptanceChanged -= OnKsnAgreementAcceptanceChanged;
    }

    private void OnKsnAgreementAcceptanceChanged()
    {
        var accepted = _ksnAgreementService.IsAgreementAccepted;

        Tracer.TraceInformation($"KSN Agreement Accept updated. {nameof(_ksnAgreementService.IsAgreementAccepted)} = {accepted}");
        IsKsnAgreementAccepted = accepted;
    }
}
