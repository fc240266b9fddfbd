using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
// ReSharper disable All
#pragma warning disable CS1591
#nullable enable
#pragma warning disable 0108
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.DeviceManager
{
    public enum DeviceType : uint
    {
        USBDevices = 0,
        BluetoothDevices = 1,
        HIDDevices = 2,
        FloppyDiskDrives = 3,
        IEEE1394HostBusControllers = 4,
        ModemDevices = 5,
        PCMCIADevices = 6,
        COMAndLPTPorts = 7,
        TapeDrives = 8,
        IEEE1284Devices = 9,
        IEEE1284PrintFunctions = 10,
        ImagingDevices = 11,
        IrDADevices = 12,
        MultifunctionDevices = 13,
        SmartCardReaders = 14,
        ActiveSyncDevices = 15,
        Printers = 16,
        NetworkAdapters = 17,
        CDROMDrives = 18,
        DiskDrives = 19,
        WindowsPortableDevices = 20,
        WindowsCEUSBActiveSync = 21,
    }
}
