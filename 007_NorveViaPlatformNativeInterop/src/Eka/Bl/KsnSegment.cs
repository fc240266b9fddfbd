/*
 * KSN segment as uint: Unknown 0, Global 1, National 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public enum KsnSegment : uint
    {
        Unknown = 0,
        Global = 1,
        National = 2
    }
}
