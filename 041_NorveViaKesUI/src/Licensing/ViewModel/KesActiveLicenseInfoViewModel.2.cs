/*
 * Presents an active license slot in the licensing UI and wires its commands. The constructor
 * stores the confirmation request and the authenticated licensing request, then calls
 * InitializeCommands. InitializeCommands builds a single delete command for non-subscription
 * licenses and a menu list for subscription licenses, and sets the flags that show each button.
 * Deleting first raises a confirmation; only the confirm callback revokes the active license, and
 * every outcome, including cancel, is traced.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    public class KesActiveLicenseInfoViewModel : KesLicenseInfoViewModel
    {
        private readonly ConfirmationRequest _deleteLicenseConfirmationRequest;
        private readonly ILicensingWithAuthenticationRequest _licensingWithAuth;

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
            this._deleteLicenseConfirmationRequest = dependencies.DeleteLicenseConfirmationRequest;
            this._licensingWithAuth = Guard.EnsureArgumentIsNotNull(licensingWithAuth);

            InitializeCommands(dependencies.CheckInfo, Guard.EnsureArgumentIsNotNull(licenseStateProvider));
        }

        public override KesLicenseInfoType Type
        {
            get { return KesLicenseInfoType.Active; }
        }

        /// <summary>
        /// Runs once from the constructor, so the flags and lists it sets reflect IsSupportMode,
        /// IsKsvlaAvailable, IsPrimary and SlotId as they are at construction time.
        /// </summary>
        protected virtual void InitializeCommands(CheckInfoT checkInfo, KesLicenseStateProvider licenseStateProvider)
        {
            var subscriptionLicence = checkInfo.IsSubscription();
            // Deletion is blocked while a reserve license exists for this slot. The result is
            // computed once and captured by the CanExecute lambda below, so later license-state
            // changes do not re-enable or disable delete.
            var canDeleteLicense = !licenseStateProvider.GetLicenseState().HasReserveLicense(IsPrimary, SlotId);

            // The same command instance serves as the single LicenseCommand and, when allowed, as
            // the last entry of LicenseCommands.
            var deleteCommand = new KesLicenseCommand(KesLicenseCommandType.DeleteLicense, new DelegateCommand(DeleteLicense, () => !IsSupportMode && canDeleteLicense));

            ShouldShowLicenseCommandButton = !IsSupportMode && !subscriptionLicence && canDeleteLicense && !IsKsvlaAvailable;
            LicenseCommand = deleteCommand;

            var commands = new List<KesLicenseCommand>();

            // Resulting lists: subscription and deletable gives [UpdateStatus, ContactProvider,
            // separator, Delete]; subscription only gives [UpdateStatus, ContactProvider];
            // deletable only gives [Delete]; neither gives an empty array.
            if (subscriptionLicence)
            {
                // The CanExecute lambdas read ShouldShowLicenseCommandsButton when evaluated, so
                // assigning it further down still takes effect.
                commands.Add(new KesLicenseCommand(KesLicenseCommandType.UpdateStatus, new DelegateCommand(UpdateStatus, () => ShouldShowLicenseCommandsButton)));
                commands.Add(new KesLicenseCommand(KesLicenseCommandType.ContactProvider, new DelegateCommand(ContactProvider, () => ShouldShowLicenseCommandsButton)));

                if (canDeleteLicense)
                {
                    commands.Add(new KesSeparatorLicenseCommand());
                }
            }

            if (canDeleteLicense)
            {
                commands.Add(deleteCommand);
            }

            ShouldShowLicenseCommandsButton = !IsSupportMode && subscriptionLicence && !IsKsvlaAvailable;

            LicenseCommands = commands.ToArray();
        }

        private void DeleteLicense()
        {
            _deleteLicenseConfirmationRequest.Raise(() =>
            {
                KesLicensingTracer.TraceInformation(GetDescription() + " - active license delete confirmed");
                var resultCode = this._licensingWithAuth.RevokeLicense(LicenseCell.Active, IsPrimary, SlotId);
                // A refusal to remove the license is traced as information rather than as an
                // error; any other non-success code is traced as an error in hex.
                if (resultCode == ResultCode.ErrorLicenseCannotBeRemoved)
                {
                    KesLicensingTracer.TraceInformation(GetDescription() + " - active license delete prohibited");
                }
                else if (resultCode != ResultCode.sOk)
                {
                    KesLicensingTracer.TraceError($"{GetDescription()} - active license delete error: {resultCode:X}");
                }
                else
                {
                    KesLicensingTracer.TraceInformation(GetDescription() + " - active license successfully deleted");
                }
            }, () =>
            {
                KesLicensingTracer.TraceInformation(GetDescription() + " - active license delete cancelled");
            });
        }
    }
}
