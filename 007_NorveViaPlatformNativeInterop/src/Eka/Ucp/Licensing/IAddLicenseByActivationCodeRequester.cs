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
    }
}
