/*
 * Turns a click on the compromised-accounts feature into the step the user needs next, based on
 * the extended state that CompromisedAccountsStateProvider reports. ExecuteCommandForState
 * switches on that state to do one of four things: enable the feature setting, ask for the
 * agreement, open the sign-in chat or show the welcome page. CanExecuteCommand admits just those
 * four states. The settings object is captured once in the constructor, and only if the product
 * offers the feature.
 */
using NorveVia.Kis.UI.AIScamProtection.Scenarios.RemoteTM.ScamProtection.FeatureSetProvider.StateProviders;
using NorveVia.Kis.UI.AIScamProtection.ViewModel.Data;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

public sealed class CompromisedAccountsCheckerFeatureViewModel :
    BaseScamProtectionFeatureViewModelWithExtendedState
    <CompromisedAccountsStateProvider, CompromisedAccountsCheckerExtendedState>
{
    private readonly ViewNavigator _viewNavigator;
    /// <summary>
    /// None when the product lacks the CompromisedAccounts feature; in that case the Disabled
    /// branch below changes nothing.
    /// </summary>
    private readonly Option<CompromisedAccountsSettings> _settings;

    public CompromisedAccountsCheckerFeatureViewModel(ISettingsManager settingsManager,
        IProductFeaturesProvider productFeaturesProvider, ViewNavigator viewNavigator,
        CompromisedAccountsStateProvider compromisedAccountsStateProvider) : base(compromisedAccountsStateProvider)
    {
        Guard.ArgumentIsNotNull(productFeaturesProvider);
        Guard.ArgumentIsNotNull(settingsManager);

        // Availability is checked only here, and the field is readonly, so this instance keeps
        // whatever answer it got at construction.
        _settings = productFeaturesProvider.IsFeatureAvailable(FeatureId.CompromisedAccounts)
            ? Option.Some(settingsManager.CompromisedAccountsSettings)
            : Option.None<CompromisedAccountsSettings>();
        _viewNavigator = viewNavigator.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// Read through from the provider on every access, so the switch and CanExecuteCommand both see
    /// the provider's current state.
    /// </summary>
    public override CompromisedAccountsCheckerExtendedState ExtendedState => FeatureStateProvider.ExtendedState;

    protected override void ExecuteCommandForState(CompromisedAccountsCheckerExtendedState extendedState)
    {
        switch (extendedState)
        {
            case CompromisedAccountsCheckerExtendedState.Disabled:
                // Sets Enabled on the stored settings object only when the Option holds one.
                _settings.Do(compromisedAccountsSettings => compromisedAccountsSettings.Enabled = true);
                break;
            case CompromisedAccountsCheckerExtendedState.NotAcceptedBrinenoAgreement:
                _viewNavigator.ShowAcceptAgreement(AgreementType.Brineno);
                break;
            // The sign-in chat is opened for the compromised-accounts feature.
            case CompromisedAccountsCheckerExtendedState.Unauthorized:
                var ucpConnectionChatParameters = new UcpConnectionChatParameters(FeatureId.CompromisedAccounts);
                _viewNavigator.ShowUcpConnectionChat(ucpConnectionChatParameters);
                break;
            case CompromisedAccountsCheckerExtendedState.NoEmails:
                _viewNavigator.ShowCompromisedAccountsWelcomePage();
                break;
            // These states have no action, and CanExecuteCommand returns false for them, so
            // reaching this branch only leaves a warning in the trace.
            case CompromisedAccountsCheckerExtendedState.Blocked:
            case CompromisedAccountsCheckerExtendedState.RegisteringBrineno:
            case CompromisedAccountsCheckerExtendedState.AllOk:
                Tracer.TraceWarning($"Unexpected call for {extendedState} state");
                break;
            // Any enum value not listed above throws instead of being silently ignored.
            default:
                throw new UnexpectedValueException(extendedState, nameof(extendedState));
        }
    }

    /// <summary>
    /// True exactly for the four states that have an action in ExecuteCommandForState; Blocked,
    /// RegisteringBrineno and AllOk give false.
    /// </summary>
    protected override bool CanExecuteCommand() =>
        ExtendedState.In(CompromisedAccountsCheckerExtendedState.Disabled,
            CompromisedAccountsCheckerExtendedState.NotAcceptedBrinenoAgreement,
            CompromisedAccountsCheckerExtendedState.Unauthorized,
            CompromisedAccountsCheckerExtendedState.NoEmails);
}
