/*
 * Builds Win10ToastData notifications about the state of bases and updates. Whenever the license
 * has expired, each bases toast swaps to a "LicenseExpired" key that opens the license page.
 * Otherwise it points to the update center or settings. The updater schedule decides between the
 * two wordings of the old-bases toasts.
 */
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders {
    public sealed class ProductStateUpdateToastBuilder : ToastBuilderBase {
        readonly IActiveLicenseStateProvider _licenseStateProvider;
        readonly TaskSchedule _updaterSchedule;

        public ProductStateUpdateToastBuilder(IActiveLicenseStateProvider licenseStateProvider, TaskSchedule updaterSchedule) {
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            Guard.ArgumentIsNotNull(updaterSchedule, nameof(updaterSchedule));

            _licenseStateProvider = licenseStateProvider;
            _updaterSchedule = updaterSchedule;
        }

        /// <summary>
        /// License expiry is checked first, so an expired license always wins over the normal
        /// update-center toast.
        /// </summary>
        public Win10ToastData CreateSomeBasesNeedUpdateToast() => _licenseStateProvider.IsLicenseExpired
            ? CreateToastData("SomeBasesNeedUpdateLicenseExpired", ToastAction.OpenLicensePage, addBodyReplaceDictionary: true)
            : CreateToastDataWithoutBody("SomeBasesNeedUpdate", ToastAction.OpenUpdateCenter);

        /// <summary>
        /// With a valid license, the key depends on the updater schedule mode. Both keys open
        /// settings.
        /// </summary>
        public Win10ToastData CreateBasesVeryOldToast() => _licenseStateProvider.IsLicenseExpired
            ? CreateToastData("BasesVeryOldLicenseExpired", ToastAction.OpenLicensePage, addBodyReplaceDictionary: true)
            : CreateToastData(IsUpdateAutomatic ? "BasesVeryOldCannotUpdate" : "BasesVeryOldUpdateTurnedOff", ToastAction.OpenSettings);

        public Win10ToastData CreateBasesOldToast() => _licenseStateProvider.IsLicenseExpired
            ? CreateToastData("BasesOldLicenseExpired", ToastAction.OpenLicensePage, addBodyReplaceDictionary: true)
            : CreateToastData(IsUpdateAutomatic ? "BasesOldCannotUpdate" : "BasesOldUpdateTurnedOff", ToastAction.OpenSettings);

        public Win10ToastData CreateUpdateNeedRebootToast() => CreateToastDataWithoutBody("UpdateNeedReboot", ToastAction.RebootOperationSystem);

        /// <summary>
        /// Only the expired-license variant gets a body and the replace dictionary; the normal case
        /// is body-less and opens settings.
        /// </summary>
        public Win10ToastData CreateBasesCorruptedToast() => _licenseStateProvider.IsLicenseExpired
            ? CreateToastData("BasesCorruptedLicenseExpired", ToastAction.OpenLicensePage, addBodyReplaceDictionary: true)
            : CreateToastDataWithoutBody("BasesCorrupted", ToastAction.OpenSettings);

        /// <summary>
        /// True only when the schedule Mode equals 2u. The BasesOld and BasesVeryOld toasts then
        /// choose the CannotUpdate key, and the UpdateTurnedOff key for any other mode.
        /// </summary>
        bool IsUpdateAutomatic => _updaterSchedule.Mode == 2u;
    }
}
