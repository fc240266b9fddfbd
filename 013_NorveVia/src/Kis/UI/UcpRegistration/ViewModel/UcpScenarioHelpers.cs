namespace NorveVia.Kis.UI.UcpRegistration.ViewModel
{
    /// <summary>
    /// Checks on the registration scenario type; Unknown counts as neither login nor
    /// registration.
    /// </summary>
    public static class UcpScenarioHelpers
    {
        public static bool IsDefined(this UcpScenarioType scenarioType) => scenarioType != UcpScenarioType.Unknown;

        public static bool IsLogin(this UcpScenarioType scenarioType) => scenarioType == UcpScenarioType.Login;

        public static bool IsRegistration(this UcpScenarioType scenarioType) =>
            scenarioType == UcpScenarioType.Registration;
    }
}
