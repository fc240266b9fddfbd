/*
 * Registration error scenarios; ErrorActivationAccountBasedCode is the zero default value.
 */
namespace NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor
{
    public enum UcpRegistrationScenario
    {
        ErrorActivationAccountBasedCode,
        AnonymousActivationDisabled
    }
}
