/*
 * Three states: Off is 0, HeuristicOff 1 and HeuristicOn 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum AntiphisingState
    {
        Off,

        HeuristicOff,

        HeuristicOn
    }
}
