/*
 * Classifies a network as unknown, uncontrolled or controlled, using unsigned values.
 */
namespace NorveVia.Platform.NativeInterop.Eka.HomeNetworks {

    public enum NetworkStatus : uint {
        Unknown = 0,
        Uncontrolled = 1,
        Controlled = 2
    }
}
