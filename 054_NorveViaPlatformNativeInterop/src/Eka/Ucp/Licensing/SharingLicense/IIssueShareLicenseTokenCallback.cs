/*
 * Declares the callback for issuing a share-license token. OnTokenIssued takes a
 * ShareLicenseTokenResponse, and OnError takes an int32 result code with ErrorInfo. Each returns a
 * one-byte bool.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
{
    /// <summary>
    /// This is the callback type that ISharingLicenseProvider.IssueShareLicenseTokenAsync takes.
    /// </summary>
    [Interface(
        Id = 3213300155u
    )]
    public interface IIssueShareLicenseTokenCallback : IDisposable, IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnTokenIssued(
            ShareLicenseTokenResponse response);

        [return: MarshalAs(UnmanagedType.U1)]
        bool OnError(
            /*int32*/int resultCode,
            ErrorInfo errorInfo);
    }
}
