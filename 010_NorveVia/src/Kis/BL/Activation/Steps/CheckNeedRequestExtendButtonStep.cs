/*
 * Routes the scenario by slot availability: the IDs of licenses flagged as having no slots are
 * collected in input order. If any exist, they are passed to the RequestIpm step; otherwise the
 * scenario moves on to Continue.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckNeedRequestExtendButtonStep : ScenarioStepBase, IScenarioStep<IList<RequestedLicenseInfo>>
{
    public required IScenarioStep<IList<Guid>> RequestIpm { get; set; }

    public required IScenarioStep Continue { get; set; }

    public void Execute(IList<RequestedLicenseInfo> licenses)
    {
        List<Guid> result = licenses.Where(l=>l.IsNoSlots).Select(l=>l.LicenseId).ToList();
        if(result.Count > 0)
        {
            Trace.TraceInformation($"Has licenses with no slots. Count - {result.Count}");
            Controller.ExecuteStep(RequestIpm, result);
            return;
        }

        Trace.TraceInformation("No licenses without slots");
        Controller.ExecuteStep(Continue);
    }
}
