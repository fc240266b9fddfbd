/*
 * Reports connection status as an extension of TaskStatistics, with its own fields running from
 * offset 24 to 84, the declared Size. Three 4-byte codes sit at 24–36, a flag at 36, an 8-byte
 * start time at 40, and three 12-byte strings at 48, 60 and 72. The numbers and the flag are read
 * straight from memory, while the time and the strings go through PragueDataTransformers.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 1598317704, Size=84)]
public class RaVpnConnectionInfo : TaskStatistics
{
	
    public virtual unsafe uint state
    {
        get
        {
			// Stored as an int and returned as uint, so a bit pattern of -1 reads as 4294967295.
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 24);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 24, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint reason
    {
        get
        {
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 28);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 28, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint vpnProtocol
    {
        get
        {
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 32);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 32, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe bool stateWasConnected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			// Only the lowest of the 4 bytes written by the setter is tested.
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 36) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 36, 4);
			KeepAlive(this);
        }
    }
    public virtual DateTime connectionStartTime
    {
        get
        {
			// The DateTime occupies 8 bytes at 40, right after the flag's 4 bytes at 36–40; the
			// trailing 4 is the field's position.
			var res =  GetDateTimeField(Holder, 40, 8, 4);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetDateTimeField((DateTime)value, Holder, 40, 8);
			KeepAlive(this);
        }
    }
    public virtual string serverTitle
    {
        get
        {
			var res =  GetStringField(Holder, 48, 12, 5);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 48, 12);
			KeepAlive(this);
        }
    }
    public virtual string serverAddress
    {
        get
        {
			var res =  GetStringField(Holder, 60, 12, 6);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 60, 12);
			KeepAlive(this);
        }
    }
    public virtual string userName
    {
        get
        {
			// Ends at 84, matching Size, so no bytes follow it.
			var res =  GetStringField(Holder, 72, 12, 7);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 72, 12);
			KeepAlive(this);
        }
    }
    
}
