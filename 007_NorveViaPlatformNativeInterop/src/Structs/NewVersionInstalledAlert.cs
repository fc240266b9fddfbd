using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct NewVersionInstalledAlert (prague_id: 1874447702 /0x6FB9CD56/): the alert that a new version was installed (PragueMessageIdentifier.KartNewVersionInstalledAlert). Its callers read no field past the TaskHeader, so
    /// none is declared.
    /// </summary>
    [NativeStructInfo(Size = 80, Id = 1874447702)]
    public class NewVersionInstalledAlert : TaskHeader
    {
    }
}
