/*
 * Holds a controller's connection parameters in a 64-byte native struct: a timeout, credentials,
 * three flags, a host address string and a two-byte host value. Offsets run 8, 12, 24, 28, 32, 36,
 * 48 and 60, with each 12-byte string followed directly by the next field. PlcConfig embeds one of
 * these at its offset 48, and its Settings getter returns a wrapper for it.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 368018138, Size=64)]
public class PlcConnectionSettings : PragueStruct
{
	internal PlcConnectionSettings(IStructHolder holder) : base(holder) {}
	protected PlcConnectionSettings(uint id) : base(id) {}
	public PlcConnectionSettings() : base(368018138) {}

    /// <summary>
    /// Stored as a 4-byte int at offset 8 and returned as uint, so negative bit patterns read as
    /// large values.
    /// </summary>
    public virtual unsafe uint ConnectionTimeout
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
    /// <summary>
    /// Occupies the 12 bytes at 12–24; the trailing 1 is this field's position among the class's
    /// properties.
    /// </summary>
    public virtual string Password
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
    public virtual unsafe bool IsVirtualController
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			// Only the first of the four bytes written by the setter is tested: 0 is false and
			// anything else is true.
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 24) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 24, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe bool ReadDbDataBlocks
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 28) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 28, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe bool IsPasswordEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 32) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			SetBoolField((bool)value, Holder, 32, 4);
			KeepAlive(this);
        }
    }
    public virtual string Login
    {
        get
        {
			// Login's position 5 follows the three flags at positions 2–4, so positions count
			// every property, not only strings.
			var res =  GetStringField(Holder, 36, 12, 5);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 36, 12);
			KeepAlive(this);
        }
    }
    public virtual string HostIpAddress
    {
        get
        {
			var res =  GetStringField(Holder, 48, 12, 6);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 48, 12);
			KeepAlive(this);
        }
    }
    public virtual unsafe ushort HostVdAddress
    {
        get
        {
			// Reads bytes 60–61; the last two bytes up to Size 64 belong to no property.
			var res =  *(ushort*)((nint)Holder.GetValue() + 60);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt16Field((ushort)value, Holder, 60, 2);
			KeepAlive(this);
        }
    }
    
}
