/*
 * Starts a trial license request from TrialLicenseParams, returning an IAsyncOperationController
 * and taking an ITrialLicenseRequestCallback.
 */
using System;
using System.Runtime;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(Id = 0x70DE7CB5)]
    public interface ITrialLicenseRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            TrialLicenseParams @params,
            ITrialLicenseRequestCallback callback);
    }
}
