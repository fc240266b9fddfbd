/*
 * Emulation is disabled, enabled or default (0–2), and a scan passes, asks the user or blocks
 * (0–2).
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Webav
{
    public enum EmulateMode : uint
    {
        Disabled = 0x00000000,
        Enabled = 0x00000001,
        Default = 0x00000002
    }

    public enum ScanAction : uint
    {
        Pass = 0x00000000,
        AskUser = 0x00000001,
        Block = 0x00000002
    }
}
