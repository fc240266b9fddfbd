using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {
    /// <summary>
    /// Starts an add-by-activation-code request.
    /// </summary>
    [Interface(Id = 0xA3DAC0D9)]
    public interface IAddLicenseByActivationCodeRequester : IUnknownInterface, IDisposable {
        /// <summary>
        /// Reports startup by ResultCode and returns the controller through the out parameter.
        /// </summary>
        ResultCode PerformRequest(AddLicenseByActivationCodeParams @params, IAddLicenseByActivationCodeCallback callback, out IAsyncOperationController controller);

        /// <summary>
        /// The form 055's activation service calls (054's generation of this interface): the controller is returned.
        /// </summary>
        IAsyncOperationController PerformRequest(AddLicenseByActivationCodeParams @params, IAddLicenseByActivationCodeCallback callback)
        {
            PerformRequest(@params, callback, out var controller);
            return controller;
        }
    }
}
