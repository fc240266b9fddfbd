/*
 * Lists device categories as int values from HardDisk (0) to Imaging (7), with no explicit base
 * type.
 */
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceMonitor
{
    public enum DeviceType
    {
        HardDisk,
        RemovableDisk,
        CDDVDROM,
        Multifunction,
        SmartCardReader,
        ExternalNetworkAdapter,
        PortableDevice,
        Imaging
    }
}
