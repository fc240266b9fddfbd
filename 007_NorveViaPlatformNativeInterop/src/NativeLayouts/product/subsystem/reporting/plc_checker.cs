// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product.subsystem.reporting.plc_checker
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PlcConnectionErrorReport
    {
        internal int Result;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PlcFirmwareReport
    {
        internal long Firmware;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PlcReport
    {
        internal ushort ModuleNumber;
        internal long Description;
        internal long PlcInfo;
        internal ushort TelnetPort;
        internal ushort VirtualAddress;
        internal ushort SlotNumber;
        internal ushort RackNumber;
        internal ushort PortNumber;
        internal long HostIpAddress;
        internal long IpAddress;
        internal long InternalId;
        internal long ConfigId;
    }
}
