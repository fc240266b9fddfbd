/*
 * Decides how a resolved license reference proceeds: plain activation, migration, or a
 * confirmation dialog first. Licenses not meant for migration, and preinstalled migrations, go
 * straight to Activate. A migration license that needs tier-change confirmation reports the dialog
 * state with this step as handler, and the dialog then calls StartMigration or RejectMigration.
 * Rejecting also notifies UCP that the license was not activated.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class MigrationDecisionStep : MigrationDecisionStepBase, IMigrationConfirmLicenseForAnotherTierHandler
{
	public override void Execute(IResolvedLicenseReference licenseReference)
	{
		Guard.ArgumentIsNotNull(licenseReference);
		
		_licenseReference = licenseReference;
		
		if (!Services.IsLicenseForMigration(_licenseReference.LicenseInfo) || IsPreinstalledMigration())
		{
			Controller.ExecuteStep(Activate, _licenseReference);
			return;
		}
		
		// The flag is nullable, and null counts as false, so such a reference migrates without the
		// dialog.
		var changeTierConfirmationNeeded = _licenseReference.ChangeTierConfirmationNeeded == true;
		Trace.InfoInterpolated($"License is only for migration, change tier confirmation needed = {changeTierConfirmationNeeded}");
		if (changeTierConfirmationNeeded)
		{
			ReportState(HybridLicensingState.ActivationMigrateLicenseFactDialogOpened, this);
		}
		else
		{
			Controller.ExecuteStep(Migrate, _licenseReference);
		}
	}

	CheckInfo IHybridActivationMigrationHandler.GetLicenseInfo() => _licenseReference.LicenseInfo;
	

	bool IMigrationConfirmLicenseForAnotherTierHandler.StartMigration()
	{
		// Clearing the flag marks the confirmation as given, so running this step again on the
		// same reference goes straight to Migrate.
		_licenseReference.ChangeTierConfirmationNeeded = false;
		Controller.ExecuteStep(Migrate, _licenseReference);
		return true;
	}

	bool IMigrationConfirmLicenseForAnotherTierHandler.RejectMigration()
	{
		SendUcpActivationStateChanged(LicenseProcessingState.LicenseProcessingNotActivated);
		Controller.ExecuteStep(Reject);
		return true;
	}
	
	bool IMigrationConfirmLicenseForAnotherTierHandler.IsEnteredActivationCodeActivation()
	{
		// Returns true only when the reference reports a source and that source is User; a
		// reference without a source gives false.
		if (_licenseReference.GetActivationStringSource(out var activationStringSource))
		{
			return activationStringSource == ActivationStringSource.User;
		}

		return false;
	}

	private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();
}
