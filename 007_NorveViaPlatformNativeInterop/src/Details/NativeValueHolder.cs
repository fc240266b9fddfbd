/*
 * Wraps an IStructHolder and exposes its GetValue() result cast to a NativeRecord19 pointer.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
internal unsafe struct NativeValueHolder
{
IStructHolder m_value;
// Method
public unsafe NativeLayouts.types.NativeRecord19* value()
{
return (NativeLayouts.types.NativeRecord19*)m_value.GetValue();
}
}

}
