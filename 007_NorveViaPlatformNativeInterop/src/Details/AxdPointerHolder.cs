/*
 * Wraps an IStructHolder and presents its value as a NativeRecord08 pointer. value() and the
 * implicit conversion both go through GetValue, so all three give the same pointer.
 */
using NativeLayouts.types;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Base;
using NativeLayouts;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Details
{
internal partial struct AxdPointerHolder
{
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeRecord08* GetValue()
	{
		// The cast reinterprets the holder's result as a NativeRecord08 pointer without converting
		// it.
		return (NativeRecord08*)m_value.GetValue();
	}

	unsafe public NativeRecord08* value()
	{
		return GetValue();
	}

	unsafe public static implicit operator NativeRecord08*(AxdPointerHolder value)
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
