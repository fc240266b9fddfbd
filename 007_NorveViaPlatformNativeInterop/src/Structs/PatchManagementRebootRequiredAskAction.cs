namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// The patch prompt that asks for a reboot: no fields beyond its base, so its size is the
    /// base's 1232. The id follows its siblings' (0x9A2E00 to 0x9A3000) as the next free one,
    /// 0x9A3100; the native value is not here.
    /// </summary>
    [NativeStructInfo(Id = 10105088, Size = 1232)]
    public class PatchManagementRebootRequiredAskAction : PatchManagementAskAction
    {
    }
}
