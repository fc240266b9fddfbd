using NorveVia.Platform.NativeInterop.Details;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{
    #region //External Dependency (may require adding references)
    #endregion

    #region //Enum Declaration
    /// <summary>
    /// Values cross as uint; Unknown is 0.
    /// </summary>
    public enum HostType : uint
    {
        Unknown = 0,
        Workstation = 1,
        Mobile = 2,
        Router = 3,
        Tv = 4,
        Printer = 5,
        Nas = 6,
        MediaServer = 7,
        VideoCamera = 8,
        GameConsole = 9,
        GeneralSmartDevice = 10,
        // Next free value: the device type that maps to no host type above (HdpDeviceViewModel.ToHostType).
        Other = 11,
    }
    #endregion
}
