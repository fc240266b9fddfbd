/*
 * Entity for the raw HTTP connection breaking table. It holds the protocol, the client data
 * source, TLS and proxy flags, the URL as ResourceName and an address spread over several columns.
 */
using LinqToDB.Mapping;

using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor;
namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;

[Table(Name = "HttpConnectionBreakingReport_raw")]
public sealed class SystemAuditTrafficProcessingConnectionBrokenReport: SystemAuditBaseReport
{
    [Column(Name = "protocol"), NotNull]
    public ProtocolType Protocol { get; set; }

    [Column(Name = "client")]
    public TrafficProcessingDataSource Client { get; set; }

    /// <summary>
    /// The address arrives as two 64-bit IPv6 halves, an IPv4 int and a type column, and
    /// AddressType records which form it has. Unlike protocol, tls and proxy, these columns are not
    /// marked NotNull.
    /// </summary>
    [Column(Name = "address.ipv6.high")]
    public long AddressIpv6High { get; set; }

    [Column(Name = "address.ipv6.low")]
    public long AddressIpv6Low { get; set; }

    [Column(Name = "address.ipv4")]
    public int AddressIpv4 { get; set; }

    [Column(Name = "address.type")]
    public IpAddressType AddressType { get; set; }

    [Column(Name = "tls"), NotNull]
    public bool IsTls { get; set; }

    [Column(Name = "proxy"), NotNull]
    public bool IsProxy { get; set; }

    [Column(Name = "url")]
    public string ResourceName { get; set; } = null!;
}
