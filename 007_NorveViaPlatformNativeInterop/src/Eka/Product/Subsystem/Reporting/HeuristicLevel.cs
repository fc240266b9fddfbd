/*
 * Unknown is -1, so Off is 0 and Deep is 3.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum HeuristicLevel
    {
        Unknown = -1,

        Off,

        Light,

        Medium,

        Deep
    }
}
