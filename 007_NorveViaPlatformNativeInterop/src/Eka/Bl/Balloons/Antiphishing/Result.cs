/*
 * Antiphishing results as uint: Allowed 0, Blocked 1, Missed 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing
{
    public enum Result : uint
    {
        Allowed,
        Blocked,
        Missed
    }
}
