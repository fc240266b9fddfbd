/*
 * Describes one network endpoint in a 32-byte struct. An IP string fills 8–20, then small numeric
 * fields are packed back to back: a port at 20, rack and slot bytes at 22 and 23, two-byte values
 * at 24 and 26, and a module byte at 28. PlcConfig keeps a list of these at its offset 112.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 61132850, Size=32)]
public class PlcEndpoint : PragueStruct
{
	internal PlcEndpoint(IStructHolder holder) : base(holder) {}
	protected PlcEndpoint(uint id) : base(id) {}
	public PlcEndpoint() : base(61132850) {}

    public virtual string IpAddress
    {
        get
        {
			var res =  GetStringField(Holder, 8, 12, 0);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 8, 12);
			KeepAlive(this);
        }
    }
    public virtual unsafe ushort PortNumber
    {
        get
        {
			// Unsigned 16-bit read, so values range from 0 to 65535 with no sign reinterpretation,
			// unlike the int-to-uint reads elsewhere.
			var res =  *(ushort*)((nint)Holder.GetValue() + 20);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt16Field((ushort)value, Holder, 20, 2);
			KeepAlive(this);
        }
    }
    public virtual unsafe byte RackNumber
    {
        get
        {
			// RackNumber and SlotNumber sit in adjacent bytes; the setter's width of 1 keeps a
			// write here from reaching SlotNumber at 23.
			var res =  *(byte*)((nint)Holder.GetValue() + 22);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetByteField((byte)value, Holder, 22, 1);
			KeepAlive(this);
        }
    }
    public virtual unsafe byte SlotNumber
    {
        get
        {
			var res =  *(byte*)((nint)Holder.GetValue() + 23);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetByteField((byte)value, Holder, 23, 1);
			KeepAlive(this);
        }
    }
    public virtual unsafe ushort VdAddress
    {
        get
        {
			var res =  *(ushort*)((nint)Holder.GetValue() + 24);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt16Field((ushort)value, Holder, 24, 2);
			KeepAlive(this);
        }
    }
    public virtual unsafe ushort TelnetPort
    {
        get
        {
			var res =  *(ushort*)((nint)Holder.GetValue() + 26);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt16Field((ushort)value, Holder, 26, 2);
			KeepAlive(this);
        }
    }
    public virtual unsafe byte ModuleNumber
    {
        get
        {
			// No property covers bytes 29–31, which run up to the 32-byte Size.
			var res =  *(byte*)((nint)Holder.GetValue() + 28);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetByteField((byte)value, Holder, 28, 1);
			KeepAlive(this);
        }
    }
    
}
