/*
 * Picks the next step for the compromised-phone-numbers feature from the extended state that
 * CompromisedPhoneStateProvider reports. For four of those states, ExecuteCommandForState enables
 * the setting, requests the agreement, opens the sign-in chat for this feature or shows the
 * phone-number welcome page. CanExecuteCommand returns true for those same four states. The
 * settings object is resolved once at construction and is kept only if the product offers the
 * CompromisedPhoneNumber feature.
 */
using NorveVia.Kis.UI.AIScamProtection.Scenarios.RemoteTM.ScamProtection.FeatureSetProvider.StateProviders;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

public sealed class CompromisedPhoneNumbersCheckerFeatureViewModel :
    BaseScamProtectionFeatureViewModelWithExtendedState<CompromisedPhoneStateProvider, CompromisedPhoneCheckerExtendedState>
{
    private readonly ViewNavigator _viewLauncher;
    /// <summary>
    /// Empty when the product does not offer CompromisedPhoneNumber, which turns the Disabled
    /// branch into a no-op.
    /// </summary>
    private readonly Option<CompromisedPhoneNumbersSettings> _settings;

    public CompromisedPhoneNumbersCheckerFeatureViewModel(ISettingsManager settingsManager,
        IProductFeaturesProvider productFeaturesProvider, ViewNavigator viewNavigator, CompromisedPhoneStateProvider compromisedPhoneNumbersStateProvider) : base(
        compromisedPhoneNumbersStateProvider)
    {
        Guard.ArgumentIsNotNull(settingsManager);
        Guard.ArgumentIsNotNull(productFeaturesProvider);

        _settings = productFeaturesProvider.IsFeatureAvailable(FeatureId.CompromisedPhoneNumber)
            ? Option.Some(settingsManager.CompromisedPhoneNumbersSettings)
            : Option.None<CompromisedPhoneNumbersSettings>();
        _viewLauncher = viewNavigator.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// Fetched from the provider on each read rather than cached here.
    /// </summary>
    public override CompromisedPhoneCheckerExtendedState ExtendedState => FeatureStateProvider.ExtendedState;

    protected override void ExecuteCommandForState(CompromisedPhoneCheckerExtendedState extendedState)
    {
        switch (extendedState)
        {
            case CompromisedPhoneCheckerExtendedState.Disabled:
                _settings.Do(compromisedPhoneNumbersSettings => compromisedPhoneNumbersSettings.Enabled = true);
                break;
            case CompromisedPhoneCheckerExtendedState.NotAcceptedBrinenoAgreement:
                _viewLauncher.ShowAcceptAgreement(AgreementType.Brineno);
                break;
            // Opens the connection chat tagged with the phone-number feature id, not the accounts
            // one.
            case CompromisedPhoneCheckerExtendedState.Unauthorized:
                var chatParameters = new UcpConnectionChatParameters(FeatureId.CompromisedPhoneNumber);
                _viewLauncher.ShowUcpConnectionChat(chatParameters);
                break;
            case CompromisedPhoneCheckerExtendedState.NoPhones:
                // The welcome page receives EmptyPurchaseScenario.Instance as its purchase
                // scenario.
                _viewLauncher.ShowCompromisedPhoneNumberWelcome(EmptyPurchaseScenario.Instance);
                break;
            // Unlike in the accounts checker, BlockedInRegion is one more state with no action;
            // all four of these only log a warning.
            case CompromisedPhoneCheckerExtendedState.Blocked:
            case CompromisedPhoneCheckerExtendedState.BlockedInRegion:
            case CompromisedPhoneCheckerExtendedState.RegisteringBrineno:
            case CompromisedPhoneCheckerExtendedState.AllOk:
                Tracer.TraceWarning($"Unexpected call for {extendedState} state");
                break;
            // Values outside the listed members throw UnexpectedValueException.
            default:
                throw new UnexpectedValueException(extendedState, nameof(extendedState));
        }
    }

    /// <summary>
    /// True only for the four states handled with an action above; the blocked, registering and
    /// AllOk states give false.
    /// </summary>
    protected override bool CanExecuteCommand() =>
        ExtendedState.In(CompromisedPhoneCheckerExtendedState.NotAcceptedBrinenoAgreement,
            CompromisedPhoneCheckerExtendedState.Unauthorized,
            CompromisedPhoneCheckerExtendedState.NoPhones,
            CompromisedPhoneCheckerExtendedState.Disabled);
}
