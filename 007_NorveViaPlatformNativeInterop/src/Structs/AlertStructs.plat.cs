namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// The QR-code promotion prompt. Its id is its PragueMessageIdentifier value, as for the other promotion
    /// prompts; the callers read no field of its own, so the layout (the promotion prompt's 1232 bytes) is inferred.
    /// </summary>
    [NativeStructInfo(Id = 0x009A4800U, Size = 1232)]
    public class QrCodePromoAlert : FeaturePromotionAlert
    {
    }

    /// <summary>
    /// The SafeMoney tier promotion prompt. Its id is its PragueMessageIdentifier value, as for the other tier
    /// promotion prompts; the callers read no field of its own, so the layout (the tier prompt's 1248 bytes) is inferred.
    /// </summary>
    [NativeStructInfo(Id = 0x009A4500U, Size = 1248)]
    public class SafeMoneyFeatureSaasPromoAlert : TrialTiersFeatureSaasPromoAlert
    {
    }

    /// <summary>
    /// The drive-health degradation prompt. Its id is its PragueMessageIdentifier value, as for the drive-health
    /// prompt (0x9A3E00); the callers read only the drive-health fields, so the layout (that prompt's 1296 bytes) is inferred.
    /// </summary>
    [NativeStructInfo(Id = 0x009A3F00U, Size = 1296)]
    public class HardDriveHealthDegradationAskAction : HardDriveHealthAskAction
    {
    }

    /// <summary>
    /// The same prompt for an external drive; id and inferred layout as above.
    /// </summary>
    [NativeStructInfo(Id = 0x009A4000U, Size = 1296)]
    public class ExternalHardDriveHealthDegradationAskAction : HardDriveHealthAskAction
    {
    }
}
