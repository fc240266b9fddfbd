/*
 * Builds a read-only view model of the cloud XDR connection settings once, in its constructor,
 * from a single GetInfo call on the provider. On success it copies the response and telemetry
 * endpoints and their optional tunnels, then parses the optional PEM client certificate into a
 * SertificateInfo. Every property is getter-only, so nothing changes after construction.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Support.ViewModel
{
    public sealed class CloudXdrSettingsViewModel : BaseViewModel
    {
        public CloudXdrSettingsViewModel(ICloudXdrInfoProvider cloudXdrInfoProvider) : base("Support")
        {
            Guard.ArgumentIsNotNull(cloudXdrInfoProvider, null, nameof(cloudXdrInfoProvider));

            var info = new CloudXdrInfo();

            // On any result other than sOk all four strings stay null and Sertificate keeps the
            // empty instance from its initializer.
            if (cloudXdrInfoProvider.GetInfo(ref info) == ResultCode.sOk)
            {
                ResponseServer = info.ResponseEndpoint;
                // An absent tunnel becomes null rather than an empty string.
                ResponseTunnel = info.ResponseTunnel.HasValue ? info.ResponseTunnel.Value : null;
                TelemetryServer = info.TelemetryEndpoint;
                TelemetryTunnel = info.TelemetryTunnel.HasValue ? info.TelemetryTunnel.Value : null;

                if (info.ClientCertificate.HasValue)
                {
                    try
                    {
                        // CreateFromPem throws on malformed text; the catch below logs it and
                        // leaves the empty Sertificate in place. The certificate is disposed when
                        // the try block ends, after its values are copied out.
                        using var cert = X509Certificate2.CreateFromPem(info.ClientCertificate.Value);

                        // An unparsable date becomes default(DateTime) instead of failing the
                        // whole certificate.
                        Sertificate = new SertificateInfo()
                        {
                            SerialNumber = cert.SerialNumber,
                            Thumbprint = cert.Thumbprint,
                            Subject = cert.Subject,
                            IssueDate = DateTime.TryParse(cert.GetEffectiveDateString(), out var effectiveDate)
                                ? effectiveDate : default(DateTime),
                            ExpirationDate = DateTime.TryParse(cert.GetExpirationDateString(), out var experationDate)
                                ? experationDate : default(DateTime)
                        };
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceError($"It is impossible to restore the certificate from the string. Error: {ex.Message}");
                    }
                }
                else
                {
                    Tracer.TraceInformation("There is no information about the certificate");
                }
            }
        }

        public string ResponseServer { get; }

        public string ResponseTunnel { get; }

        public string TelemetryServer { get; }

        public string TelemetryTunnel { get; }
        
        public SertificateInfo Sertificate { get; } = new SertificateInfo();
    }
}
