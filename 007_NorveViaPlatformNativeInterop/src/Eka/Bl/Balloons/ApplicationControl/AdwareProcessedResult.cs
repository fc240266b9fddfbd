/*
 * Adware outcomes as uint: Deleted is 0, Cured is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl
{
    public enum AdwareProcessedResult : uint
    {
        Deleted,
        Cured
    }
}
