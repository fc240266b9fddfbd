/*
 * Extends TaskSettings with a list of PlcCheckerConfig entries at offset 48 and a PerformOnce flag
 * at 60, filling the 64-byte struct.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System;
using System.Runtime.InteropServices;
using static System.GC;

using NorveVia.Platform.NativeInterop.Details;
using static NorveVia.Platform.NativeInterop.PragueDataTransformers;

[NativeStructInfo(Id = 2011359192, Size=64)]
public class PlcCheckerSettings : TaskSettings
{
	
    /// <summary>
    /// The list itself cannot be reassigned; any changes go through the returned object.
    /// </summary>
    public virtual IExtendedList<PlcCheckerConfig> PlcConfigList
    {
        get
        {
			var res =  GetStructListField<PlcCheckerConfig>(Holder, 48, 12, 0);
			KeepAlive(this);
			return res;
        }
    }
    public virtual unsafe bool PerformOnce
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
			// Writes 4 bytes, although the getter only tests the first.
			SetBoolField((bool)value, Holder, 60, 4);
			KeepAlive(this);
        }
    }
    
}
