/*
 * Declares why TLS automatic excludes arise, a view that returns the excluded entries as strings
 * or clears them, and the mode that decides whether to ignore, request or auto-exclude.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes
{
    /// <summary>
    /// With no uint base, these nine reasons are ints from 0 to 8.
    /// </summary>
    public enum ErrorReason
    {
        CertReqAbortedHandshake,
        CertReqHttp,
        CertReqFailedConnect,
        CertReqServerAlert,
        CertReqConstructError,
        CipherReduction,
        ServerCertificateSigAlgorithm,
        FailedChannelBindingAuthorization,
        ClientCertificateAlert,
    }

    [Interface( Id = 977750325U)]
    public interface IAutoExcludesView : IUnknownInterface, IDisposable
    {
        IList<string> Get();

        [return: MarshalAs(UnmanagedType.U1)]
        bool Clear();
    }

    /// <summary>
    /// Ignore is 0, DoRequest is 1 and AutoExclude is 2.
    /// </summary>
    public enum Mode : uint
    {
        Ignore = 0x00000000,
        DoRequest = 0x00000001,
        AutoExclude = 0x00000002
    }
}
