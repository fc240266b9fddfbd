/*
 * Extends PlcConfig's 124-byte layout with a flag at 124, a polling interval at 128 and a firmware
 * list at 132–144. The list ends exactly at the declared Size of 144.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 306978257, Size=144)]
public class PlcCheckerConfig : PlcConfig
{
	
    public virtual unsafe bool Enabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
			var res =  (bool)(*(byte*)((nint)Holder.GetValue() + 124) != 0);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
			// Writes 4 bytes, while the getter tests only the first of them.
			SetBoolField((bool)value, Holder, 124, 4);
			KeepAlive(this);
        }
    }
    public virtual unsafe uint PollingInterval
    {
        get
        {
			var res =  (uint)*(int*)((nint)Holder.GetValue() + 128);
			KeepAlive(Holder);
			KeepAlive(this);
			return res;
        }
        set
        {
			SetUInt32Field((uint)value, Holder, 128, 4);
			KeepAlive(this);
        }
    }
    /// <summary>
    /// Get-only list of Firmware structs. Its position 2 counts only this class's own properties,
    /// after Enabled and PollingInterval.
    /// </summary>
    public virtual IExtendedList<Firmware> GoodFirmwares
    {
        get
        {
			var res =  GetStructListField<Firmware>(Holder, 132, 12, 2);
			KeepAlive(this);
			return res;
        }
    }
    
}
