// Layout fields of product_platform.ipm structs that this folder's wrappers read and write. The real
// offsets are unknown: the layout is inferred from the callers, fields in the order the code touches them.
namespace product_platform.ipm
{
    public unsafe partial struct WindowDisplaySettings
    {
        internal uint ShowMode;
        internal sbyte AutoClose;
        internal ushort AutoCloseTimeInSec;
    }
}
