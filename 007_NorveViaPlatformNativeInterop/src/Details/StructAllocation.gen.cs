using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Details
{
internal partial struct NativeStructPointer {
	/// <summary>
	/// The held native value, as the pointer type of this handle.
	/// </summary>
	unsafe public NativeBlock039* GetValue()
	{
		return (NativeBlock039*)m_value.GetValue();
	}

    IStructHolder m_value;
    unsafe public NativeBlock039* value() => GetValue();
    /// <summary>
    /// Implicit conversion lets the wrapper be passed wherever a raw NativeBlock039 pointer is
    /// expected, using GetValue.
    /// </summary>
    unsafe public static implicit operator NativeBlock039*(NativeStructPointer pointer) => pointer.GetValue();
    /// <summary>
    /// Exposes the holder itself, not the raw pointer taken from it.
    /// </summary>
    public IStructHolder holder() => m_value;
}
    
}
