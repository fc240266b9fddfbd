using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface to obtain licensing commands
    [Interface(Id = 1228789874)]
    public interface ILicensingFacade : IUnknownInterface, System.IDisposable
    {
        // Asks to remove active license
        ResultCode AskToRevokeActiveLicense(out IActiveLicenseRemover remover);

        // Synchronously removes active license
        ResultCode RevokeActiveLicense();

        /// <summary>
        /// Synchronously removes the reserved license (the licence-type-changed step drops the reserve code).
        /// </summary>
        ResultCode RevokeReservedLicense();

        // Synchronously removes preinstalled code from registry
        ResultCode ClearPreinstalledCode();

        /// <summary>
        /// Fills checkInfo by ref with the license that was active before the current one.
        /// </summary>
        ResultCode GetPreviousLicenseInfo(ref CheckInfo checkInfo);

        /// <summary>
        /// Removes secure storages left by older products.
        /// </summary>
        ResultCode ClearOldProductSecureStorages();

        /// <summary>
        /// Fills checkInfo by ref with the reserved license that was installed before the current one
        /// (the other-product reserved code search reads it).
        /// </summary>
        ResultCode GetPreviousReservedLicenseInfo(ref CheckInfo checkInfo);

        /// <summary>
        /// Removes the active license and activates the free license that needs the internet
        /// (the licence commands' delete of the primary license); False when the user cancelled.
        /// </summary>
        System.Threading.Tasks.Task<ResultCode> RevokeActiveLicenseAndActivateInternetFreeLicenseAsync();
    }
}
