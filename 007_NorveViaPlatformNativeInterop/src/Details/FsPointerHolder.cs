/*
 * Wraps an IStructHolder and presents its value as a Record78 pointer. value() and the implicit
 * conversion both go through GetValue, so all three give the same pointer.
 */
using NativeLayouts.types;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Base;
using NativeLayouts;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
internal partial struct FsPointerHolder
{
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public Record78* GetValue()
	{
		// The cast reinterprets the holder's result as a Record78 pointer without converting it.
		return (Record78*)m_value.GetValue();
	}

	unsafe public Record78* value()
	{
		return GetValue();
	}

	unsafe public static implicit operator Record78*(FsPointerHolder value)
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
