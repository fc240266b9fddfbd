/*
 * Extends TaskHeader with one 4-byte unsigned count at offset 56. The 64-byte Size leaves bytes
 * 60–64 to no property.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 1732981331, Size=64)]
public class PurchaseKesLicenseAlert : TaskHeader
{
	
    public virtual unsafe uint licenseExpiredDays
    {
        get
        {
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 56);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 56, 4);
			KeepAlive(this);
        }
    }
    
}
