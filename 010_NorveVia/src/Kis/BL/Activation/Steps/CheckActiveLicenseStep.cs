/*
 * Checks for an existing license before the scenario proceeds to Continue. With no license it
 * moves on at once. With a license it reports ActiveLicenseFound with itself as handler, and then
 * either waits for the handler's Continue or, when built with autoContinue, proceeds straight
 * away.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.Common;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.KLS;
using NorveVia.UI.Framework;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class CheckActiveLicenseStep : ScenarioStepBase, IScenarioStep, IHybridActivationContinueHandler
{
    /// <summary>
    /// When true, a found license is only reported and does not stop the scenario.
    /// </summary>
    private readonly bool _autoContinue = false;

    public CheckActiveLicenseStep(bool autoContinue) => _autoContinue = autoContinue;

    /// <inheritdoc />
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep Continue { get; set; }

    public void Execute()
    {
        var info = Services.LicenseInfoProvider.GetLicenseInfo();
        if (info.HasLicense())
        {
            ReportState(HybridLicensingState.ActiveLicenseFound, this);
            if (!_autoContinue)
            {
                // Waits here until IHybridActivationContinueHandler.Continue is invoked.
                return;
            }
        }

        Controller.ExecuteStep(Continue);
    }

    bool IHybridActivationContinueHandler.Continue()
    {
        Controller.ExecuteStep(Continue);
        return true;
    }
}
