using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface that is notified for account based licenses change event

    [Interface(Id = 659704276)]
    public interface ILicenseAccountBasedChangeInfoProvider : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Reports through out checkInfo whether the license needs reactivation, with the call
        /// result as ResultCode.
        /// </summary>
        ResultCode IsNeedReactivateLicense(out CheckInfo checkInfo);

        /// <summary>
        /// Clears the stored change info so the same change is not reported again.
        /// </summary>
        ResultCode ClearAccountBasedChangeInfo();
    }
}
