using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct UpdateInstalledAlert (prague_id: 3776080357 /0xE11269E5/): the alert that an update was installed (PragueMessageIdentifier.KartUpdateInstalledAlert). Its callers read no field past the TaskHeader, so
    /// none is declared.
    /// </summary>
    [NativeStructInfo(Size = 80, Id = 3776080357)]
    public class UpdateInstalledAlert : TaskHeader
    {
    }
}
