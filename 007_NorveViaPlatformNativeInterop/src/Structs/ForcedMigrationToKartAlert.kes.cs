using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The forced migration prompt (PragueMessageIdentifier.ForcedMigrationToKartAlert). Its id is its message
    /// identifier value, as PurchaseKesLicenseAlert's is; the callers read no field of its own, so the layout (the
    /// 56-byte TaskHeader alone) is inferred.
    /// </summary>
    [NativeStructInfo(Id = 0x5C4594BBU, Size = 56)]
    public class ForcedMigrationToKartAlert : TaskHeader
    {
    }
}
