/*
 * Branches on the current UCP connection: AlreadyConnected when connected and ConnectToUcp
 * otherwise; the connection state is read once, when the step executes.
 */
using NorveVia.BL.Contracts;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class UcpConnectionDecisionStep : ScenarioStepBase, IScenarioStep
{
    public required IScenarioStep ConnectToUcp { get; set; }
    public required IScenarioStep AlreadyConnected { get; set; }

    public void Execute()
    {
        if (Services.IsConnectedToUcp())
        {
            Controller.ExecuteStep(AlreadyConnected);
        }
        else
        {
            Controller.ExecuteStep(ConnectToUcp);
        }
    }
}
