/*
 * Explicit uint values for the five custom scan object kinds, Disk through Packed.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum CustomScanObjectType : uint
{
Disk = 0,
RemovableDisk = 1,
Folder = 2,
File = 3,
Packed = 4,
}
}
