/*
 * Adds fields from offset 56 onto TaskHeader: a URL string at 56–68, a 4-byte result code at 68
 * and a flag at 72. Bytes 76–80 of the 80-byte Size belong to no property.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 1558335748, Size=80)]
public class PrIncompatibleWebSiteAskAction : TaskHeader
{
	
    public virtual string Url
    {
        get
        {
			var res =  GetStringField(Holder, 56, 12, 0);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 56, 12);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint ResultAction
    {
        get
        {
			// The numeric code is passed through unchanged; this class defines no named values for
			// it.
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 68);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 68, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe bool RememberChoice
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			// Any nonzero first byte reads as true, although the setter writes 4 bytes.
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 72) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 72, 4);
			KeepAlive(this);
        }
    }
    
}
