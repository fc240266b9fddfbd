/*
 * Adds four fields after TaskSettings' own, from offset 48 up to 61 within the 64-byte Size.
 * Getters read the holder's memory directly by pointer arithmetic. Setters go through
 * PragueDataTransformers with an explicit width: 1 byte for both flags and 4 for the two counters.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 1696098104, Size=64)]
public class KeyboardAuthorizationTaskSettings : TaskSettings
{
	
    public virtual unsafe bool enableVirtualKeyboard
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			// Holder is kept alive after the dereference because only its raw address is used, and
			// nothing else would keep it reachable during the read.
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 48) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 48, 1);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint usbDeviceAuthorizationMaxAttempts
    {
        get
        {
			// The stored int is reinterpreted as uint, so a bit pattern of -1 comes back as
			// 4294967295.
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 52);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 52, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint usbDeviceAuthorizationTimeout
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
    public virtual unsafe bool enableBarcodeAuthorization
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 60) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 60, 1);
			KeepAlive(this);
        }
    }
    
}
