/*
 * Picks the next step from the licenses in the account. None leads to NoLicenses, a single free
 * license leads to OnlyFreeLicense, and anything else leads to SelectLicense, which receives the
 * whole data object.
 */
using JetBrains.Annotations;
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckTrialOptOutLicenseInAccountStep : ScenarioStepBase, IScenarioStep<UcpLicensesData>
{
    public required IScenarioStep OnlyFreeLicense { get; set; }

    public required IScenarioStep<UcpLicensesData> SelectLicense { get; set; }

    public required IScenarioStep NoLicenses { get; set; }

    public void Execute(UcpLicensesData info)
    {
        Guard.ArgumentIsNotNull(info, nameof(info));
        var licenses = info.Licenses;
        // A null list is handled the same as an empty one.
        if(licenses == null || licenses.Count == 0)
        {
            Trace.TraceInformation("No licenses in account. Strange");
            Controller.ExecuteStep(NoLicenses);
            return;
        }

        // Two licenses, even if both are free, fall through to SelectLicense; only exactly one
        // free license takes this branch.
        if(licenses.Count == 1 && licenses.First().LicenseType == LicenseType.Free)
        {
            Trace.TraceInformation("Single free license in account");
            Controller.ExecuteStep(OnlyFreeLicense);
            return;
        }

        Controller.ExecuteStep(SelectLicense, info);
    }
}
