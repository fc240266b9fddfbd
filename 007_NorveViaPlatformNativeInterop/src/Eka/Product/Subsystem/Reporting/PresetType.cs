/*
 * Preset kinds, numbered from Default 0 to Info 5.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum PresetType
    {
        Default,

        User,

        Mixed,

        Critical,

        Warning,

        Info
    }
}
