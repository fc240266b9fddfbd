using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Host validator.
    /// </summary>
    [Interface(Id = 3246186507U)]
    public interface IHostValidator : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Check if validator is available.
        /// </summary>
        [return: MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool IsValidatorAvailable();

        /// <summary>
        /// Validate certificate.
        /// </summary>
        ResultCode ValidateCertificateByRawData(IList<Ksn.TrustedCertificate.CertificateHolder> certChain, string url, out ValidateVerdict verdict);
    }

    /// <summary>
    /// Validation verdicts.
    /// </summary>
    public enum ValidateVerdict : uint
    {
        /// <summary>
        /// Host is trusted.
        /// </summary>
        Trusted = 0,

        /// <summary>
        /// Host is untrusted.
        /// </summary>
        Untrusted = 1,

        /// <summary>
        /// It is impossible to validate host.
        /// </summary>
        Unknown = 2
    }
}
