/*
 * Callback for a trial license request that answers with a ResultCode instead of a bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x53CC2E95)]
    public interface ITrialLicenseRequestCallback : IUnknownInterface  {
        ResultCode OnRequestTrialLicenseComplete(int result, TrialLicenseResult info);
    }
}
