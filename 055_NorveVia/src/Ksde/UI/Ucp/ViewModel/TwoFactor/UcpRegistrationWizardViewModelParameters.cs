#nullable enable

using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;

/// <summary>
/// The scenario the registration wizard opens in and, for the account-based activation code
/// error, the code to continue activation with once the account is registered. The code defaults
/// to None.
/// </summary>
public class UcpRegistrationWizardViewModelParameters
{
    public UcpRegistrationScenario Scenario { get; set; }

    public Option<string> ActivationCode { get; set; } = Option.None<string>();
}
