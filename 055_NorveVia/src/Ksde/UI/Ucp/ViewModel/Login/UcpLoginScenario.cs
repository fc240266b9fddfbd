namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login
{
    /// <summary>
    /// Why the login wizard was opened.
    /// </summary>
    public enum UcpLoginScenario
    {
        Activation,
        Deanonymization,
        ErrorActivationAccountBasedCode,
        AnonymousActivationDisabled
    }
}
