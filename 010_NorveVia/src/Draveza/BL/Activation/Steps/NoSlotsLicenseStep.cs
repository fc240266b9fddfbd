/*
 * Shows the "no free slots in license" state and keeps what the handler callbacks need later. That
 * is the optional extension info and the license reference that Retry passes back to the Simulate
 * step. Entering an activation code is offered only when the optional EnterActivationCode step is
 * wired.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class NoSlotLicensesArgs
{
    public required Option<ExtendLicenseInfo> Content { get; set; }
    /// <summary>
    /// This property is not marked required, but Execute rejects a null value.
    /// </summary>
    public ILicenseReference LicenseReference { get; set; }
}

internal sealed class NoSlotsLicenseStep
    : ScenarioStepBase, IScenarioStep<NoSlotLicensesArgs>, IHybridActivationNoSlotsAvailableHandler
{
    private Option<ExtendLicenseInfo> _content = Option.None<ExtendLicenseInfo>();
    private ILicenseReference _simulateLicenseReference = new NoneLicenseReference();

    /// <summary>
    /// Simulate and EnterActivationCode are public fields, not properties.
    /// </summary>
    public required IScenarioStep<ILicenseReference> Simulate;

    public IScenarioStep? EnterActivationCode;

    public void Execute(NoSlotLicensesArgs args)
    {
        Guard.ArgumentIsNotNull(args);
        Guard.ArgumentIsNotNull(args.LicenseReference);

        // A null Content is replaced by an empty option, so GetExtendLicenseDevicesInfo never
        // returns null.
        _content = args.Content ?? Option.None<ExtendLicenseInfo>();
        _simulateLicenseReference = args.LicenseReference;
        ReportState(HybridLicensingState.NoSlotsInLicense, this);
    }

    bool IHybridActivationNoSlotsAvailableHandler.Retry()
    {
        // Retry runs the simulation again with the reference from the last Execute call.
        Controller.ExecuteStep(Simulate, _simulateLicenseReference);
        return true;
    }

    Option<ExtendLicenseInfo> IHybridActivationNoSlotsAvailableHandler.GetExtendLicenseDevicesInfo()
    {
        return _content;
    }

    bool IHybridActivationNoSlotsAvailableHandler.EnterActivationCode()
    {
        // Returns false without moving on when the step is not wired. CanEnterActivationCode
        // reports the same condition, so the caller can hide the option beforehand.
        if (EnterActivationCode == null)
        {
            Trace.TraceError($"Command {nameof(EnterActivationCode)} is not available");
            return false;
        }

        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    bool IHybridActivationNoSlotsAvailableHandler.CanEnterActivationCode()
    {
        Trace.TraceInformation($"Can enter activation code is {EnterActivationCode != null}");
        return EnterActivationCode != null;
    }
}
