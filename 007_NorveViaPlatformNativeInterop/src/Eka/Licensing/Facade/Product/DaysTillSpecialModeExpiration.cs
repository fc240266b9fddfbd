/*
 * Wraps one native entry that pairs a license special mode with a day count, and compares two
 * entries by both values.
 */
using System;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2384127416u)]
public unsafe partial class DaysTillSpecialModeExpiration : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    /// <summary>
    /// As in the other wrappers, the internal constructors supply this type's own id, and the
    /// protected ones let a subclass pass its own.
    /// </summary>
    internal DaysTillSpecialModeExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2384127416u) { }
    internal unsafe DaysTillSpecialModeExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2384127416u) { }
    protected unsafe DaysTillSpecialModeExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected DaysTillSpecialModeExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	internal global::licensing.facade.product.DaysTillSpecialModeExpiration* GetNativePointer() => (global::licensing.facade.product.DaysTillSpecialModeExpiration*)GetNativeValue();
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration;
		if( other == null )
			return false;
			
	    // Both members must match: the same LicenseSpecialMode with 10 days against 12 days gives
	    // false. The second property has its Property suffix because C# does not allow a member to
	    // share its enclosing type's name.
	    var result = LicenseSpecialMode == ( other.LicenseSpecialMode ) && DaysTillSpecialModeExpirationProperty == ( other.DaysTillSpecialModeExpirationProperty );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
