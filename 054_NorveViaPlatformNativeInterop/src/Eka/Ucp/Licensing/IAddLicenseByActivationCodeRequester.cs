/*
 * Starts an add-license-by-activation-code request from its parameters and returns an
 * IAsyncOperationController. It takes a callback that has separate completion and error methods.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0xA3DAC0D9)]
    public interface IAddLicenseByActivationCodeRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            AddLicenseByActivationCodeParams @params,
            IAddLicenseByActivationCodeCallback callback);
    }
}
