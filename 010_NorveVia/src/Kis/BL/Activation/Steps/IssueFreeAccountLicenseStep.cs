/*
 * Issues a free account license through UCP when the availability result allows it, and otherwise
 * goes to NoLicense. The base class drives the request through IssueLicense and calls ReportError
 * on failure. Only recoverable errors take the base error path; any other failure also ends at
 * NoLicense. A cancel always switches to waiting activation.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.Kis.BL.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IssueFreeAccountLicenseStep : BaseIssueAccountLicenseStep, IScenarioStep<DaldarioAvailabilityResult>
{
	public required IScenarioStep NoLicense { get; set; }

	public void Execute(DaldarioAvailabilityResult availability)
	{
		Guard.ArgumentIsNotNull(availability);
		
		if (availability.IsFreeAvailable)
		{
			StartRequest();
		}
		else
		{
			Trace.TraceInformation("Free license is not available");
			Controller.ExecuteStep(NoLicense);
		}
	}

	protected override ResultCode IssueLicense(out IssuedLicenseType issuedType, out ICancellable cancellable)
	{
		Trace.TraceInformation("Requesting free license");
		issuedType = IssuedLicenseType.Free;
		return Services.UcpAccountRequests.IssueFreeLicense(this, out cancellable);
	}

	protected override void ReportError(int result)
	{
		if (Utils.IsRecoverableError(result))
		{
			base.ReportError(result);
		}
		else
		{
			// The X format prints a negative int as two's-complement hex, so -1 is logged as
			// FFFFFFFF.
			Trace.InfoInterpolated($"Failed to issue free license: {result:X}");
			Controller.ExecuteStep(NoLicense);
		}
	}

	protected override bool ShouldSwitchToWaitingActivationOnCancel() => true;
}
