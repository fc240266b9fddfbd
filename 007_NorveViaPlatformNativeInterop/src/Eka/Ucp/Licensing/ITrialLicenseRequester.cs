/*
 * Starts a trial license request with TrialLicenseParams and a callback. It returns a ResultCode
 * and hands the controller out through an out parameter.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    [Interface(Id = 0x70DE7CB5)]
    public interface ITrialLicenseRequester : IUnknownInterface, IDisposable {
        ResultCode PerformRequest(TrialLicenseParams @params, ITrialLicenseRequestCallback callback, out IAsyncOperationController controller);
    }
}
