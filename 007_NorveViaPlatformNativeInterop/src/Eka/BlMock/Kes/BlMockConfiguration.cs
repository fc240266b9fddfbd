/*
 * Extends the mock configuration with its own native layout and one more compared member,
 * AlternativeBlSkinPath. Equals reuses the base comparison of DataRoot and the other shared
 * settings before checking that path.
 */
using System;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kes
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 324634342u)]
public unsafe partial class BlMockConfiguration : global::NorveVia.Platform.NativeInterop.Eka.BlMock.BlMockConfiguration, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal global::bl_mock.kes.BlMockConfiguration* GetNativePointer() => (global::bl_mock.kes.BlMockConfiguration*)GetNativeValue();
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kes.BlMockConfiguration;
		if( other == null )
			return false;
			
	    // A base mock configuration fails the as cast above, so it never equals this type from
	    // this side.
	    var result = base.Equals( other ) && AlternativeBlSkinPath == ( other.AlternativeBlSkinPath );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
