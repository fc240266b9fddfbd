using System;

using NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KSVLA;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kes.UI.Services.Settings.KSVLA;

/// <summary>
///     Converts own certificate to flat eka certificate.
/// </summary>
public static class CertificateToEkaConverter
{
    /// <summary>
    ///     Converts the specified certificate.
    /// </summary>
    /// <param name="certificate">The certificate.</param>
    /// <returns>Flat eka certificate.</returns>
    public static CertificateBlob Convert(Certificate certificate)
    {
        var ekaCertificate = new CertificateBlob();
        // Every certificate part is appended in its original order to the blob's Certificate
        // collection.
        certificate.CertificateProperty.ForEach(certPart => ekaCertificate.Certificate.Add(certPart));
        return ekaCertificate;
    }
}
