/*
 * Extends the product-level CheckInfo wrapper with typed access to its own native layout and four
 * extra members in equality. Equals first defers to the base comparison, then checks
 * SubscriptionStatus, ProductType, FeatureSet and ProductTierId, stopping at the first mismatch.
 */
using System;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2734988855u)]
public unsafe partial class CheckInfo : global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal global::bl.CheckInfo* GetNativePointer() => (global::bl.CheckInfo*)GetNativeValue();
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
		if( other == null )
			return false;
			
	    // A plain product-level CheckInfo fails the as cast above, so it is never equal to an
	    // instance of this class when compared from this side.
	    var result = base.Equals( other ) && SubscriptionStatus == ( other.SubscriptionStatus ) && ProductType == ( other.ProductType ) && FeatureSet == ( other.FeatureSet ) && ProductTierId == ( other.ProductTierId );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
