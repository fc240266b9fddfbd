/*
 * Fetches UcpSettings from IPM for a license reference and picks the next step: Done with a UCP
 * registration type, or DoneWithoutUcp with the unchanged reference. Execute stores the reference
 * before starting the base request, because both result handlers forward it. UCP is skipped when
 * the settings turn it off, when the form type is Disabled, or when the rebranding configuration
 * disables UCP on activation. Missing content also skips it.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class IpmUcpSettingsReceiverStep : IpmRequestContentStep, IScenarioStep<IResolvedLicenseReference>
{
	public required IScenarioStep<(IResolvedLicenseReference licenseReference, UcpRegistrationType registrationType)> Done { get; set; }
	public required IScenarioStep<IResolvedLicenseReference> DoneWithoutUcp { get; set; }
	
	public void Execute(IResolvedLicenseReference licenseReference)
	{
		Trace.TraceInformation("IpmUcpSettingsReceiverStep started");
		
		_licenseReference = licenseReference;
		Execute();
	}

	protected override bool OnContentReceived(EkaStruct content, bool isDefault)
	{
		var receivedContent = (UcpSettings)content;
			
		var disableUcpConnection = Services.RebrandingParametersService.DisableUcpConnectionOnActivation;
		Trace.InfoInterpolated($"UcpSettings received: enabled {receivedContent.IsUcpEnabled}, formType = {receivedContent.RegistrationFormType}, disabled by config = {disableUcpConnection}");
		
		if (!receivedContent.IsUcpEnabled || receivedContent.RegistrationFormType == RegistrationForm.Disabled || disableUcpConnection)
		{
			Controller.ExecuteStep(DoneWithoutUcp, _licenseReference);
		}
		else
		{
			// Only RegistrationFormTypeReg maps to ProductLicense; every other enabled form type
			// maps to Account.
			var registrationType = receivedContent.RegistrationFormType == RegistrationForm.RegistrationFormTypeReg ?
				UcpRegistrationType.ProductLicense :
				UcpRegistrationType.Account;
	
			Controller.ExecuteStep(Done, (_licenseReference, registrationType));
		}
		return true;
	}

	/// <summary>
	/// Defaults to a NoneLicenseReference, so the handlers forward that reference rather than null
	/// if content arrives before Execute stored a reference.
	/// </summary>
	private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();
	
	protected override bool OnContentMissed()
	{
		Controller.ExecuteStep(DoneWithoutUcp, _licenseReference);
		return true;
	}
	protected override string RequestTimeoutStatsLabel => "KIS.Activation.IPM.UCPSettings.Request.Timeout";
	protected override string IpmUnavailableStatsLabel => "KIS.Activation.IPM.UCPSettings.Request.Failed";
	protected override uint ContentId { get; } = EkaStructId.Get<UcpSettings>();
}
