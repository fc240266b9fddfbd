/*
 * Wraps an IStructHolder and reinterprets its GetValue() result as a pointer to NativeBlock093.
 * The pointer is offered through value() and through the conversion-style op_Implicit, and
 * holder() returns the raw holder.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
internal unsafe struct NativeConvertibleHolder
{
IStructHolder m_value;
// Method
public unsafe NativeLayouts.types.NativeBlock093* value()
{
return (NativeLayouts.types.NativeBlock093*)((NativeLayouts.types.NativeBlock093*) m_value.GetValue());
}

// Operator
[System.Runtime.CompilerServices.SpecialName]
public unsafe NativeLayouts.types.NativeBlock093* op_Implicit()
{
return this.value();
}

public IStructHolder holder()
{
return m_value;
}
}

}
