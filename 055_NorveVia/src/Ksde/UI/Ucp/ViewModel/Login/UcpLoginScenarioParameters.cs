/*
 * Holds the chosen login scenario and an optional activation code, empty by default.
 */
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.Ucp.ViewModel.Login
{
    public class UcpLoginScenarioParameters
    {
        public UcpLoginScenario Scenario { get; set; }
        public Option<string> ActivationCode { get; set; } = Option.None<string>();
    }
}
