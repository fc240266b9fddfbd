/*
 * Wraps a native mock configuration struct whose first member is a character buffer, exposed as
 * the read-only DataRoot string. Equals compares DataRoot, ProductType, Localization, SkinPath and
 * UiTheme in one short-circuited chain, and GC.KeepAlive keeps both wrappers reachable through the
 * comparison.
 */
using System;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.BlMock
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2299235181u)]
public unsafe partial class BlMockConfiguration : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    /// <summary>
    /// The internal constructors fix this type's id; the protected ones let the derived Kes
    /// configuration pass its own.
    /// </summary>
    internal BlMockConfiguration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2299235181u) { }
    internal unsafe BlMockConfiguration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2299235181u) { }
    protected unsafe BlMockConfiguration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected BlMockConfiguration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	internal global::bl_mock.BlMockConfiguration* GetNativePointer() => (global::bl_mock.BlMockConfiguration*)GetNativeValue();
    public string DataRoot
    {
        get
        {
            // ReadNativeChars is given the struct's base address, so DataRoot relies on its buffer
            // sitting at offset zero. Each get builds a new managed string from the result.
            var value = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
            GC.KeepAlive(this);
            return value;
        }
    }
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.BlMockConfiguration;
		if( other == null )
			return false;
			
	    // DataRoot is compared with string ==, which compares by value and treats two nulls as
	    // equal.
	    var result = DataRoot == ( other.DataRoot ) && ProductType == ( other.ProductType ) && Localization == ( other.Localization ) && SkinPath == ( other.SkinPath ) && UiTheme == ( other.UiTheme );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
