/*
 * Shows one active license in the license view and builds its delete, update-status and
 * contact-provider commands. The constructor stores the confirmation request and the authenticated
 * licensing service, then calls InitializeCommands once. InitializeCommands uses the check info
 * and the current license state to choose which commands exist and whether each button is shown.
 * Deleting goes through a confirmation request, and only a confirmed request calls RevokeLicense.
 * Both outcomes and every revoke result are traced.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Interactivity;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
	public partial class KesActiveLicenseInfoViewModel : KesLicenseInfoViewModel
	{
		public KesActiveLicenseInfoViewModel(
			KesLicenseInfoViewModelDependencies dependencies,
			IViewNavigator viewNavigator,
			Func<PurchaseService> purchaseService,
			ILicensingWithAuthenticationRequest licensingWithAuth,
			KesLicenseStateProvider licenseStateProvider,
			IKsvlaAvailabilityService ksvlaAvailabilityService,
			Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
			: base(dependencies, viewNavigator, purchaseService, ksvlaAvailabilityService, ksvlaLicenseServiceFactory)
		{
			// Must be assigned before DeleteLicense can run, because the delete command is created
			// in InitializeCommands and invokes this request.
			_deleteLicenseConfirmationRequest = dependencies.DeleteLicenseConfirmationRequest;
			_licensingWithAuth = Guard.EnsureArgumentIsNotNull(licensingWithAuth, nameof(licensingWithAuth));

			// Runs last in the constructor, after the base constructor, so IsSupportMode,
			// IsKsvlaAvailable, IsPrimary and SlotId are already available to the command setup.
			InitializeCommands(dependencies.CheckInfo, Guard.EnsureArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider)));
		}

		public override KesLicenseInfoType Type
		{
			get => KesLicenseInfoType.Active;
		}

		#region [Commands initialization methods]

		protected virtual void InitializeCommands(CheckInfoT checkInfo, KesLicenseStateProvider licenseStateProvider)
		{
			var isSubscription = checkInfo.IsSubscription();
			// Evaluated once at construction, and the command predicates capture the result. A
			// reserve license that appears or goes away later does not change which commands exist
			// until a new view model is built.
			var canDeleteLicense = !licenseStateProvider.GetLicenseState().HasReserveLicense(IsPrimary, SlotId);

			// The same instance is both the single LicenseCommand and the last entry of
			// LicenseCommands, so both buttons share one CanExecute rule.
			var deleteLicenseCommand = new KesLicenseCommand(KesLicenseCommandType.DeleteLicense, new DelegateCommand(DeleteLicense, () => !IsSupportMode && canDeleteLicense));

			// The single delete button is only for non-subscription licenses. Subscriptions reach
			// delete through the command list instead, so the two buttons are never both shown.
			ShouldShowLicenseCommandButton = !IsSupportMode && !isSubscription && canDeleteLicense && !IsKsvlaAvailable;
			LicenseCommand = deleteLicenseCommand;

			var commands = new List<KesLicenseCommand>();

			// Examples: a deletable subscription gives UpdateStatus, ContactProvider, separator,
			// Delete (four entries). A subscription with a reserve license gives two entries. A
			// deletable non-subscription license gives Delete only.
			if (isSubscription)
			{
				// The predicate reads ShouldShowLicenseCommandsButton when it is evaluated, not
				// now, so the value assigned further down is the one that applies.
				commands.Add(new KesLicenseCommand(KesLicenseCommandType.UpdateStatus, new DelegateCommand(UpdateStatus, () => ShouldShowLicenseCommandsButton)));
				commands.Add(new KesLicenseCommand(KesLicenseCommandType.ContactProvider, new DelegateCommand(ContactProvider, () => ShouldShowLicenseCommandsButton)));
				if (canDeleteLicense)
				{
					// The separator is added only when a delete entry will follow it, so no entry
					// list ever ends with a trailing separator.
					commands.Add(new KesSeparatorLicenseCommand());
				}
			}

			if (canDeleteLicense)
			{
				commands.Add(deleteLicenseCommand);
			}

			ShouldShowLicenseCommandsButton = !IsSupportMode && isSubscription && !IsKsvlaAvailable;
			LicenseCommands = commands.ToArray();
		}

		#endregion

		#region [My methods]

		private void DeleteLicense()
		{
			_deleteLicenseConfirmationRequest.Raise(
				() =>
				{
					KesLicensingTracer.TraceInformation($"{GetDescription()} - active license delete confirmed");
					// Revokes the full license cell for this license's primary flag and slot.
					var result = _licensingWithAuth.RevokeLicense(LicenseCell.Lc_Full, IsPrimary, SlotId);
					// This restriction result is traced as information rather than an error. Any
					// other non-OK code is traced in hexadecimal.
					if (result == ResultCode.STATUS_RULE_RESTRICTION_NO_SIGNAL_SERVERS)
					{
						KesLicensingTracer.TraceInformation($"{GetDescription()} - active license delete prohibited");
					}
					else if (result != ResultCode.STATUS_OK)
					{
						KesLicensingTracer.TraceError($"{GetDescription()} - active license delete error: {result:X}");
					}
					else
					{
						KesLicensingTracer.TraceInformation($"{GetDescription()} - active license successfully deleted");
					}
				},
				() => KesLicensingTracer.TraceInformation($"{GetDescription()} - active license delete cancelled"));
		}

		#endregion
	}
}
