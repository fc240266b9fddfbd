/*
 * Lets an AxcPointerHolder stand wherever a NativeRecord10 pointer is expected, by returning
 * GetValue(), and hands back the IStructHolder it wraps through holder().
 */
using NativeLayouts.types;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Base;
using NativeLayouts;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
internal partial struct AxcPointerHolder
{
	unsafe public static implicit operator NativeRecord10*(AxcPointerHolder value)
	{
		return value.GetValue();
	}

	public IStructHolder holder()
	{
		return m_value;
	}

IStructHolder m_value;

}
}
