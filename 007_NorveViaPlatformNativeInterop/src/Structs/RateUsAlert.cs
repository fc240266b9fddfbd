using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct RateUsAlert (prague_id: 2674298073 /0x9F668CD9/): the rating request (PragueMessageIdentifier.KartRateUsAlert). Its callers read no field past the TaskHeader, so
    /// none is declared.
    /// </summary>
    [NativeStructInfo(Size = 80, Id = 2674298073)]
    public class RateUsAlert : TaskHeader
    {
    }
}
