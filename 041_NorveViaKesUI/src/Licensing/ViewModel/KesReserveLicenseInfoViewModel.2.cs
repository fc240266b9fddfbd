/*
 * Represents one reserve license entry whose command deletes that reserve license. The command
 * raises the shared confirmation request; if the user confirms, the license is revoked through the
 * authentication-aware request for the Reserved cell with the entry's primary flag and slot id,
 * and each outcome is traced. The button is shown outside support mode unless KSVLA is available.
 */
using System;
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
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Licensing.ViewModel;

public sealed class KesReserveLicenseInfoViewModel : KesLicenseInfoViewModel
{
    private readonly ConfirmationRequest                _deleteLicenseConfirmationRequest;
    private readonly ILicensingWithAuthenticationRequest _licensingWithAuth;

    public KesReserveLicenseInfoViewModel(KesLicenseInfoViewModelDependencies dependencies,
                                          IViewNavigator viewNavigator,
                                          Func<PurchaseService> purchaseService,
                                          ILicensingWithAuthenticationRequest licensingWithAuth,
                                          IKsvlaAvailabilityService ksvlaAvailabilityService,
                                          Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
        : base(dependencies, viewNavigator, purchaseService, ksvlaAvailabilityService, ksvlaLicenseServiceFactory)
    {
        _deleteLicenseConfirmationRequest = dependencies.DeleteLicenseConfirmationRequest;
        _licensingWithAuth = Guard.EnsureArgumentIsNotNull(licensingWithAuth, optionalArgumentName: nameof(licensingWithAuth));
        // The button is hidden in support mode or when KSVLA is available, while the command
        // itself checks only support mode.
        ShouldShowLicenseCommandButton = !IsSupportMode && !IsKsvlaAvailable;
        // CanExecute re-reads IsSupportMode each time it is queried rather than capturing it once.
        LicenseCommand = new KesLicenseCommand(KesLicenseCommandType.DeleteLicense, new DelegateCommand(DeleteLicense, () => !IsSupportMode));
    }

    public override KesLicenseInfoType Type =>
        KesLicenseInfoType.Reserve;

    private void DeleteLicense()
    {
        const LicenseCell licenseCellReserved = LicenseCell.Reserved;
        // Raise takes a confirm callback and a cancel callback. The revoke happens only inside the
        // first, and cancelling only writes a trace.
        _deleteLicenseConfirmationRequest.Raise(() =>
            {
                // ReSharper disable once LocalizableElement
                KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license delete confirmed");
                // The revoke targets this entry's reserve cell by primary flag and slot id, and
                // its result code decides which trace follows.
                var result = _licensingWithAuth.RevokeLicense(licenseCellReserved, IsPrimary, SlotId);
                switch (result)
                {
                    // LICEXPIRED counts as a refusal: it is traced as information rather than as
                    // an error, and the callback ends.
                    case ResultCode.LICEXPIRED:
                        // ReSharper disable once LocalizableElement
                        KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license delete prohibited");
                        return;
                    // Any other code that is not sOk is traced as an error with its value in hex.
                    // Only sOk reaches the success trace.
                    case not ResultCode.sOk:
                        // ReSharper disable once LocalizableElement
                        KesLicensingTracer.TraceError($"{GetDescription()} - reserve license delete error: {result:X}");
                        return;
                }
                // ReSharper disable once LocalizableElement
                KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license successfully deleted");
            },
            () =>
                // ReSharper disable once LocalizableElement
                KesLicensingTracer.TraceInformation($"{GetDescription()} - reserve license delete cancelled"));
    }
}
