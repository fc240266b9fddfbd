/*
 * Shows one reserve license whose command deletes it after the user confirms. Confirmation goes
 * through a request object shared by all rows of the page. The deletion is carried out by revoking
 * the reserve cell through an authenticated licensing request, matched by this row's primary flag
 * and slot id. Each result of the revoke is traced: confirmed, cancelled, prohibited, failed or
 * succeeded.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    public sealed partial class KesReserveLicenseInfoViewModel : KesLicenseInfoViewModel
    {
        public KesReserveLicenseInfoViewModel(
            KesLicenseInfoViewModelDependencies dependencies,
            IViewNavigator viewNavigator, 
            Func<PurchaseService> purchaseService,
            ILicensingWithAuthenticationRequest licensingWithAuth,
            IKsvlaAvailabilityService ksvlaAvailabilityService,
            Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
            : base(dependencies, viewNavigator, purchaseService, ksvlaAvailabilityService, ksvlaLicenseServiceFactory)
        {
            // The request comes from the dependencies rather than being created here. This lets
            // the page bind one confirmation interaction for all rows.
            _deleteLicenseConfirmationRequest = dependencies.DeleteLicenseConfirmationRequest;

            _licensingWithAuth = Guard.EnsureArgumentIsNotNull(licensingWithAuth);

            // The button is hidden in support mode and when KSVLA is available. The command also
            // blocks execution in support mode, independently of visibility.
            ShouldShowLicenseCommandButton = !IsSupportMode && !IsKsvlaAvailable;

            // The can-execute predicate reads IsSupportMode each time it is queried, so it tracks
            // the current value.
            LicenseCommand = new KesLicenseCommand(KesLicenseCommandType.DeleteLicense, new DelegateCommand(DeleteLicense, () => !IsSupportMode));
        }

        public override KesLicenseInfoType Type => KesLicenseInfoType.Reserve;

        private void DeleteLicense()
        {
            // The cell is fixed to ReserveLicense, so this command can only revoke the reserve
            // slot and never the active one.
            const LicenseCell licenseCellReserved = LicenseCell.ReserveLicense;
            // The first callback runs the revoke and the second only logs that deletion was
            // cancelled, so the cancel path changes no license state.
            _deleteLicenseConfirmationRequest.Raise(() =>
            {
                KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license delete confirmed");
                // The revoke is targeted by the inherited IsPrimary and SlotId, the same values
                // this row was built with.
                var result = _licensingWithAuth.RevokeLicense(licenseCellReserved, IsPrimary, SlotId);
                // There are three outcomes. Insufficient rights is logged as information, any
                // other non-success code as an error, and EK_E_NO_ERROR as success. No result is
                // shown to the user here.
                if (result == ResultCode.EK_E_INSUFFICIENT_RIGHTS)
                {
                    // без auth не даётся удалить
                    KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license delete prohibited");
                }
                else if (result != ResultCode.EK_E_NO_ERROR)
                {
                    // The :X format writes the result code as hexadecimal.
                    KesLicensingTracer.TraceError($"{GetDescription()} - reserve license delete error: {result:X}");
                }
                else
                {
                    KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license successfully deleted");
                }

            }, () => KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license delete cancelled"));
        }
    }
}
