// Moved out of Balloons/ApplicationControl/evvivo.platform.nativeinterop.cs (left out) for DriverBlocking.cs.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriverBlocking
{
    public enum BlockingType : uint { Unspecified = 0, Process = 1, File = 2, Registry = 3 }
    public enum DriverType : uint { SelfDefence = 0 }
}
