/*
 * A terminal step that cancels the whole scenario, both when executed and when restored.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.Metrics;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CancelStep : ScenarioStepBase, IScenarioStep
{
    public void Execute() => Controller.Cancel();

    public override bool Restore()
    {
        // Restoring this step cancels again instead of reopening it, and reports success.
        Controller.Cancel();
        return true;
    }
}
