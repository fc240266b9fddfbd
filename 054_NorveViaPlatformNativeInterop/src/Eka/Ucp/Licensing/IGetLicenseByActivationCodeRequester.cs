/*
 * Starts a get-license-by-activation-code request from GetLicenseByActivationCodeParams and
 * returns an IAsyncOperationController. Both ICodeActivationRequesterFactory and
 * IUcpLicensingFactory declare a creator for it.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x9244E82E)]
    public interface IGetLicenseByActivationCodeRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            GetLicenseByActivationCodeParams @params,
            IGetLicenseByActivationCodeCallback callback);
    }
}
