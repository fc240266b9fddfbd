/*
 * Starts four license-sharing operations: issuing a share token, reading token data, creating a
 * subaccount, and sharing the license with a subaccount. Each method takes its own params type and
 * its own callback type, and returns an IAsyncOperationController. Every one of those callbacks
 * pairs a success method with OnError, which takes an int32 result code and ErrorInfo.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
    [Interface(
        Id = 4191395975u
    )]
    public interface ISharingLicenseProvider : IDisposable, IUnknownInterface
    {
        IAsyncOperationController IssueShareLicenseTokenAsync(
            IssueShareLicenseTokenParams @params,
            IIssueShareLicenseTokenCallback completionCallback);

        IAsyncOperationController GetShareLicenseTokenDataAsync(
            GetShareLicenseTokenDataParams @params,
            IGetShareLicenseTokenDataCallback completionCallback);

        IAsyncOperationController CreateSubaccountAsync(
            SubaccountCreateParams @params,
            ICreateSubaccountCallback completionCallback);

        IAsyncOperationController ShareLicenseWithSubaccountAsync(
            ShareLicenseWithSubaccountParams @params,
            IShareLicenseWithSubaccountCallback completionCallback);
    }
}
