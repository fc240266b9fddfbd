/*
 * Issues a trial account license for the tier id held in the execution context. Execute asserts
 * that the tier id is set and copies it before starting the request, because IssueLicense runs
 * later through the base class and reads the copy.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.Kis.BL.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IssueTrialAccountLicenseStep : BaseIssueAccountLicenseStep, IScenarioStep
{
	private uint _selectedTierId;
	
	public void Execute()
	{
		Guard.Assert(ExecutionContext.TrialTierId.HasValue, "TrialTierId is not set");
		_selectedTierId = ExecutionContext.TrialTierId.Value;
		
		StartRequest();
	}

	protected override bool ShouldSwitchToWaitingActivationOnCancel()
	{
		var context = ExecutionContext.ActivationContext;
		// Returns false for the web-trial scenario and for an import that started as a trial; for
		// example, ScenarioImport_8 with a non-Trial startup type returns true.
		return context.Scenario != ActivationScenarioType.ScenarioUserInitiatedWebTrial_17 &&
		       (context.Scenario != ActivationScenarioType.ScenarioImport_8 || context.StartupScenarioType != Platform.NativeInterop.Eka.Bl.HybridLicensing.StartupScenarioType.Trial);
	}

	protected override ResultCode IssueLicense(out IssuedLicenseType issuedType, out ICancellable cancellable)
	{
		Trace.InfoInterpolated($"Requesting trial license: {_selectedTierId}");
		issuedType = IssuedLicenseType.Trial;
		return Services.UcpAccountRequests.IssueTrialLicense(_selectedTierId, this, out cancellable);
	}
}
