/*
 * Base classes for scenario steps that answer whether the current scenario is mandatory, read from
 * the Mandatory scenario flag. The non-generic variant fixes the context to
 * HybridLicensingExecutionContext and adds a helper that reports UCP hybrid activation state
 * changes.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.UI.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class MandatoryScenarioStepBase<T> : ScenarioStepBase<T>, IRejectMandatoryScenarioHandler where T : class, IExecutionContext
{
	protected MandatoryScenarioStepBase()
	{
	}

	bool IRejectMandatoryScenarioHandler.IsMandatoryScenario()
	{
		return HasScenarioFlag(ActivationScenarioFlags.Mandatory);
	}
}

internal abstract class MandatoryScenarioStepBase : MandatoryScenarioStepBase<HybridLicensingExecutionContext>
{
	protected MandatoryScenarioStepBase()
	{
	}
	
	protected void SendUcpActivationStateChanged(LicenseProcessingState state, int? res = null)
	{
		// State changes go to UCP only when the activation code came from UCP; otherwise the call
		// does nothing.
		if (!IsReceiveCodeFromUcp())
		{
			return;
		}
		
		Services.UcpHybridActivation.OnUcpHybridActivationStateChanged(ExecutionContext.ScenarioId, state, res);
	}
}
