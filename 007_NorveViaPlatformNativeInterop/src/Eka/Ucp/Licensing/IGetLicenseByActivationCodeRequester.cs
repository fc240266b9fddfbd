using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    /// <summary>
    /// Starts an activation-code licence lookup.
    /// </summary>
    [Interface(Id = 0x9244E82E)]
    public interface IGetLicenseByActivationCodeRequester : IUnknownInterface, IDisposable {
        /// <summary>
        /// Check the ResultCode before using the out controller.
        /// </summary>
        ResultCode PerformRequest(GetLicenseByActivationCodeParams @params, IGetLicenseByActivationCodeCallback callback, out IAsyncOperationController controller);

        /// <summary>
        /// The form 055's activation service calls (054's generation of this interface): the controller is returned.
        /// </summary>
        IAsyncOperationController PerformRequest(GetLicenseByActivationCodeParams @params, IGetLicenseByActivationCodeCallback callback)
        {
            PerformRequest(@params, callback, out var controller);
            return controller;
        }
    }
}
