/*
 * Holds per-sid update counters in a 36-byte struct: the sid string at 8–20, followed by four
 * consecutive 4-byte counters at 20, 24, 28 and 32, the last ending exactly at Size. Each counter
 * getter reinterprets the stored int as uint, and each setter writes 4 bytes through
 * PragueDataTransformers. The constructors wrap an existing holder, accept a subclass's struct id,
 * or start from this class's own id.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 1443267119, Size=36)]
public class PrProductDiscoveryStatisticsBySid : PragueStruct
{
	internal PrProductDiscoveryStatisticsBySid(IStructHolder holder) : base(holder) {}
	protected PrProductDiscoveryStatisticsBySid(uint id) : base(id) {}
	public PrProductDiscoveryStatisticsBySid() : base(1443267119) {}

    public virtual string sid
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
    public virtual unsafe uint recommendedUpdateCount
    {
        get
        {
			// A stored value of -1 comes back as 4294967295, since the cast keeps the bits.
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 20);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 20, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint criticalUpdateCount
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
    public virtual unsafe uint automatedUpdateCount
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
    /// <summary>
    /// The counters are independent fields; nothing here keeps them consistent with each other or
    /// with a total.
    /// </summary>
    public virtual unsafe uint upToDateProductCount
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
    
}
