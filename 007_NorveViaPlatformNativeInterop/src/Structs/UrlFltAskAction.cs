/*
 * Carries, in a 72-byte struct, an action code at 8, a user id string at 12, a profile id at 24, a
 * URL string at 28, a 64-bit time value at 40, a process id at 48, a host string at 52 and a flag
 * at 64. Getters read numbers and the flag directly from the holder's memory. Strings go through
 * PragueDataTransformers helpers with a 12-byte width.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 1441793024, Size=72)]
public class UrlFltAskAction : PragueStruct
{
	internal UrlFltAskAction(IStructHolder holder) : base(holder) {}
	protected UrlFltAskAction(uint id) : base(id) {}
	public UrlFltAskAction() : base(1441793024) {}

    public virtual unsafe uint nAction
    {
        get
        {
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 8);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 8, 4);
			KeepAlive(this);
        }
    }
    public virtual string strUserId
    {
        get
        {
			var res =  GetStringField(Holder, 12, 12, 1);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 12, 12);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint nProfileId
    {
        get
        {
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
    public virtual string strURL
    {
        get
        {
			// Position 3 follows nAction, strUserId and nProfileId at positions 0–2.
			var res =  GetStringField(Holder, 28, 12, 3);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 28, 12);
			KeepAlive(this);
        }
    }
    public virtual unsafe ulong nTime
    {
        get
        {
			// Read as a long and reinterpreted as ulong at the 8-aligned offset 40, and the setter
			// writes all 8 bytes; a stored -1 reads as 18446744073709551615.
			var res =  (ulong)*(long*)((nint)Holder.GetValue() + 40);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt64Field((ulong)value, Holder, 40, 8);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint nPID
    {
        get
        {
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 48);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 48, 4);
			KeepAlive(this);
        }
    }
    public virtual string HostIp
    {
        get
        {
			// Takes 12 bytes at 52–64, right before the flag.
			var res =  GetStringField(Holder, 52, 12, 6);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 52, 12);
			KeepAlive(this);
        }
    }
    public virtual unsafe bool strictDenied
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			// The first of the 4 bytes written by the setter decides the result; bytes 68–72 after
			// it belong to no property.
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 64) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 64, 4);
			KeepAlive(this);
        }
    }
    
}
