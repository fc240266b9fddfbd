/*
 * Scenario step that reports whatever licensing state it is given, with itself as handler, on top
 * of its base step's behavior.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Contracts;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class WaitTrialOptOutLicenseInAccountStep : NoTrialOptOutLicenseInAccountStep, IScenarioStep<HybridLicensingState>
    {
        public void Execute(HybridLicensingState reportState) => ReportState(reportState, this);
    }
}
