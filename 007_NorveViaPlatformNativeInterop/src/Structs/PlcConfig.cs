/*
 * Describes one controller entry: three strings at 8, 20 and 32, a two-byte type at 44, an
 * embedded 64-byte PlcConnectionSettings at 48–112 and an endpoint list at 112–124.
 * PlcCheckerConfig appends its own fields from offset 124.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 2820331965, Size=124)]
public class PlcConfig : PragueStruct
{
	internal PlcConfig(IStructHolder holder) : base(holder) {}
	protected PlcConfig(uint id) : base(id) {}
	public PlcConfig() : base(2820331965) {}

    public virtual string Id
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
    public virtual string InternalId
    {
        get
        {
			var res =  GetStringField(Holder, 20, 12, 1);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 20, 12);
			KeepAlive(this);
        }
    }
    public virtual string Description
    {
        get
        {
			var res =  GetStringField(Holder, 32, 12, 2);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetStringField((string)value, Holder, 32, 12);
			KeepAlive(this);
        }
    }
    /// <summary>
    /// Bytes 46–47 belong to no property here; Settings begins at 48.
    /// </summary>
    public virtual unsafe ushort PlcType
    {
        get
        {
			var res =  *(ushort*)((nint)Holder.GetValue() + 44);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt16Field((ushort)value, Holder, 44, 2);
			KeepAlive(this);
        }
    }
    /// <summary>
    /// Returns a wrapper over the 64 bytes at offset 48 inside this struct, matching
    /// PlcConnectionSettings' declared Size.
    /// </summary>
    public virtual PlcConnectionSettings Settings
    {
        get
        {
			var res =  GetStructField<PlcConnectionSettings>(Holder, 48, 64, 4);
			KeepAlive(this);
			return res;
        }
        set
        {
			// Rather than replacing a reference, the setter hands value to op_Assign on the nested
			// wrapper that the getter returns for offset 48.
			Settings.op_Assign(value);
        }
    }
    public virtual IExtendedList<PlcEndpoint> Endpoints
    {
        get
        {
			var res =  GetStructListField<PlcEndpoint>(Holder, 112, 12, 5);
			KeepAlive(this);
			return res;
        }
    }
    
}
