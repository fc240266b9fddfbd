/*
 * Checks whether the running framework's SecurityProtocolType defines TLS 1.1 or TLS 1.2. If so,
 * adds TLS 1.0, 1.1 and 1.2 to the process-wide ServicePointManager protocols.
 */
namespace NorveVia.UI.Core.Browser.Services.Network
{
    using System;
    using System.Linq;
    using System.Net;

    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Log;

    /// <summary>
    /// Класс конфигурирует доступные протоколы шиврования для.NET framework 4.5
    /// </summary>
    public class SecurityProtocolConfigurator
    {

        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        [Flags]
        private enum TlsSecurityProtocolType
        {
            /// <summary>
            /// These are the numeric values of SecurityProtocolType.Tls11 and Tls12, used only to
            /// look for them among the runtime's defined enum values.
            /// </summary>
            Tls11 = 768,

            Tls12 = 3072,
        }

        public SecurityProtocolConfigurator()
        {
            IsStrongTlsSupported = IsStrongTlsSupportedByDotnet();
        }

        /// <summary>
        /// Поддержка протоколов Tls 1.1 и Tls 1.2
        /// </summary>
        public bool IsStrongTlsSupported { get; }

        /// <summary>
        /// Конфигурирует протоколы шифрования Tls 1.1 и Tls 1.2 
        /// </summary>
        public void ConfigureStrongProtocol()
        {
            if (!IsStrongTlsSupported)
            {
                Trace.TraceInformation("Strong tls is not supported");
                return;
            }

            // The compound OR keeps any protocols already enabled and adds these three, changing
            // the setting for the whole process.
            ServicePointManager.SecurityProtocol |=
                SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        private bool IsStrongTlsSupportedByDotnet()
        {
            var tlsTypes = new int[]
                               {
                                   (int)TlsSecurityProtocolType.Tls11,
                                   (int)TlsSecurityProtocolType.Tls12
                               };

            var allProtocols = Enum.GetValues(typeof(SecurityProtocolType));
            Trace.TraceInformation($"Supported security protocols: {string.Join(",", allProtocols.Cast<object>())}");

            // True if either value is defined, so the presence of one of the two is enough.
            return tlsTypes.Intersect(allProtocols.Cast<int>()).Any();
        }
    }
}
