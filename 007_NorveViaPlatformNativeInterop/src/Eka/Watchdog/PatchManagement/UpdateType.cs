/*
 * Tells a minor update, which is 0, from a major update, which is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

public enum UpdateType : uint
{
    MinorUpdate,
    MajorUpdate
}
