/*
 * Runs the agreement stage of activation for a resolved license reference: it either requests an
 * agreement or forwards the reference straight to Continue. The base request class reads
 * AgreementType and LicenseInfo from the stored reference, so Execute must store the reference
 * before any request starts. If the agreement is rejected, a license that is not account based and
 * has no code from UCP is disconnected and continues without the agreement. Otherwise an
 * AgreementRejected branch, when set, runs after a disconnect, and only without it does the base
 * rejection handling apply.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class BrinenoAgreementForLicenseReferenceStep : BaseBrinenoAgreementRequestStep, IScenarioStep<IResolvedLicenseReference>
{
	public required IScenarioStep<IResolvedLicenseReference> Continue { get; set; }
	
	[DotSecondaryBranch]
	public IScenarioStep AgreementRejected { get; set; }

	protected override BrinenoAgreementType AgreementType => _licenseReference.GetAgreementType();

	protected override CheckInfo LicenseInfo => _licenseReference.LicenseInfo;

	public void Execute(IResolvedLicenseReference licenseReference)
	{
		Guard.ArgumentIsNotNull(licenseReference);
		
		_licenseReference = licenseReference;
		Trace.DebugInterpolated($"BrinenoAgreementForLicenseReferenceStep.Execute, IsAccountBased: {_licenseReference.LicenseInfo.KeyInfo.IsAccountBased}, tierId: {_licenseReference.LicenseInfo.ProductTierId}");

		// An agreement is requested for account-based licenses, or when connected to UCP while
		// IsTfuAsksMyK is false; every other case skips to Continue.
		if (_licenseReference.LicenseInfo.KeyInfo.IsAccountBased || (Services.IsConnectedToUcp() && !Services.IsTfuAsksMyK()))
		{
			// A null MigrationAccepted counts as true, so the migration agreement is shown unless
			// the reference explicitly holds false.
			var showLicenseMigrationToMyKAgreement = licenseReference.MigrationAccepted ?? true;
			StartRequest(showLicenseMigrationToMyKAgreement);
		}
		else
		{
			StartRequestWithoutAgreement();
		}
	}

	protected override void StartRequestWithoutAgreement() => Controller.ExecuteStep(Continue, _licenseReference);

	protected override void OnAgreementRejected()
	{
		if (!_licenseReference.LicenseInfo.KeyInfo.IsAccountBased && !IsReceiveCodeFromUcp())
		{
			Trace.TraceInformation("MyK agreement was rejected but license is not account based");
			Services.StartUcpDisconnect(ExecutionContext, ReportState, StartRequestWithoutAgreement);
			return;
		}
		if (AgreementRejected != null)
		{
			// The error code is stored in the shared context before the disconnect, so it is
			// already set when AgreementRejected runs.
			ExecutionContext.ActivationError = (int)ResultCode.eCouldntConnect;
			Services.StartUcpDisconnect(ExecutionContext, ReportState, () => Controller.ExecuteStep(AgreementRejected));
			return;
		}
		
		base.OnAgreementRejected();
	}

	/// <summary>
	/// Starts as a NoneLicenseReference rather than null, so the overridden properties always have
	/// a reference to read.
	/// </summary>
	private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();
}
