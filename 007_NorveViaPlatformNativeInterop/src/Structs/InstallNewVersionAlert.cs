using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct InstallNewVersionAlert (prague_id: 3857255508 /0xE5E90C54/): the offer to install the new version, which the silent-installation-failed alert carries (the id is PragueMessageIdentifier.KartNewVersionAlert's, a judgement: no file pairs them). Its callers read no field past the TaskHeader, so
    /// none is declared.
    /// </summary>
    [NativeStructInfo(Size = 80, Id = 3857255508)]
    public class InstallNewVersionAlert : TaskHeader
    {
    }
}
