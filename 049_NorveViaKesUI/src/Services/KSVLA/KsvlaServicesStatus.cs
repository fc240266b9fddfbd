/*
 * Mutable snapshot of the Viis and Svm connection state plus a Citrix compatibility flag, with a
 * copy method for handing out independent instances.
 */
#nullable enable
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
using NorveVia.UI.Common.Eka;

namespace NorveVia.Kes.UI.Services.KSVLA;

public sealed class KsvlaServicesStatus
{
    public string? ViisAddress { get; set; }

    public ViisConnectionStatus ViisStatus { get; set; }

    public SvmConnectionStatus SvmStatus { get; set; }

    public SvmConnectionInfo SvmConnectionInfo { get; set; }

    public bool IsCitrixCompatibilityEnabled { get; set; }

    /// <summary>
    /// Only SvmConnectionInfo goes through its own DeepCopy; the other members are assigned
    /// directly.
    /// </summary>
    public KsvlaServicesStatus DeepCopy() => new()
    {
        ViisAddress = ViisAddress,
        ViisStatus = ViisStatus,
        SvmConnectionInfo = SvmConnectionInfo.DeepCopy(),
        SvmStatus = SvmStatus,
        IsCitrixCompatibilityEnabled = IsCitrixCompatibilityEnabled
    };
}
