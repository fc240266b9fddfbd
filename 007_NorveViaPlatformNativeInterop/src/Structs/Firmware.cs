/*
 * Exposes a 52-byte native struct through typed properties. Each accessor passes Holder, a byte
 * offset and a field width to a PragueDataTransformers helper. Reads also pass the field's
 * zero-based position. Fields start at offset 8: Hash occupies 8–20, Timestamp 20–28, PlcInfo
 * 28–40 and Description 40–52, ending exactly at Size.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 2591562921, Size=52)]
public class Firmware : PragueStruct
{
	internal Firmware(IStructHolder holder) : base(holder) {}
	protected Firmware(uint id) : base(id) {}
	public Firmware() : base(2591562921) {}

    /// <summary>
    /// Read-only: the list cannot be reassigned, so any changes go through the returned object.
    /// </summary>
    public virtual IExtendedList<byte> Hash
    {
        get
        {
			var res =  GetByteListField(Holder, 8, 12, 0);
			// GC.KeepAlive keeps this wrapper reachable until after the helper call has returned.
			KeepAlive(this);
			return res;
        }
    }
    public virtual DateTime Timestamp
    {
        get
        {
			var res =  GetDateTimeField(Holder, 20, 8, 1);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetDateTimeField((DateTime)value, Holder, 20, 8);
			KeepAlive(this);
        }
    }
    public virtual string PlcInfo
    {
        get
        {
			var res =  GetStringField(Holder, 28, 12, 2);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 28, 12);
			KeepAlive(this);
        }
    }
    public virtual string Description
    {
        get
        {
			var res =  GetStringField(Holder, 40, 12, 3);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 40, 12);
			KeepAlive(this);
        }
    }
    
}
