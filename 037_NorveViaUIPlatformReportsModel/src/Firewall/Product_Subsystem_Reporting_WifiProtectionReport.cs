/*
 * Maps two Wi-Fi protection report views onto BaseEvent subclasses. One adds the network SSID, the
 * security type and an insecurity reason with a HasReason column beside it. The other adds only a
 * domain column.
 */
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Firewall
{
    [Table(Name = "WifiProtectionRecommendVpnReport_raw_View")]
    public sealed class WifiProtectionRecommendVpnReport : BaseEvent
    {
        [Column(Name = "ssid"),              NotNull] public string        Ssid         { [DebuggerStepThrough] get; set; }
        [Column(Name = "securityType"),      NotNull] public SecuringType SecurityType { [DebuggerStepThrough] get; set; }

        [Column(Name = "insecureReason"), NotNull] public SecurityFlaw InsecureReason { [DebuggerStepThrough] get; set; }
        /// <summary>
        /// HasReason is its own non-nullable column, so each row carries it alongside
        /// InsecureReason.
        /// </summary>
        [Column(Name = "hasReason"),      NotNull] public bool HasReason             { [DebuggerStepThrough] get; set; }
    }

    [Table(Name = "WifiProtectionUnsecurePasswordTransferReport_raw_View")]
    public sealed class WifiProtectionUnsecurePasswordTransferReport : BaseEvent
    {
        [Column(Name = "domain"), NotNull] public string Domain { [DebuggerStepThrough] get; set; }
    }
}
