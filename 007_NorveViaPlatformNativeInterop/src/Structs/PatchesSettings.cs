/*
 * Maps three bool flags of a 60-byte native settings record onto consecutive 4-byte slots at
 * offsets 48, 52 and 56, so 48 + 3 × 4 gives the declared size of 60. UpdateTaskSettings reads
 * this record at offset 208, and its 60 bytes end exactly at 268, where the nested
 * OperationalSettings begins. Each accessor works on the holder's native memory directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class PatchesSettings
/// </summary>
[NativeStructInfo(Id = 1788719514u, Size = 60u)]
public class PatchesSettings : TaskSettings
{
	/// <summary>
	/// Method SkipUpdatingPatches for getting and setting field SkipUpdatingPatches.
	/// </summary>
	public virtual unsafe bool SkipUpdatingPatches
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// The holder goes into a local so that the same instance can be kept alive after the
			// pointer dereference.
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 48) != 0;
			// Holder and wrapper stay reachable until the read completes, so neither can be
			// collected while the raw pointer is in use.
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 48u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method UpdateExecutables for getting and setting field UpdateExecutables.
	/// </summary>
	public virtual unsafe bool UpdateExecutables
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 52) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// Writes a 4-byte value at offset 52, filling the flag's whole slot.
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 52u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method ApplyUpdatesAuto for getting and setting field ApplyUpdatesAuto.
	/// </summary>
	public virtual unsafe bool ApplyUpdatesAuto
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 56) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 56u, 4u);
			GC.KeepAlive(this);
		}
	}
}
