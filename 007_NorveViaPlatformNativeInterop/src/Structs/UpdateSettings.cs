using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class UpdateSettings
/// </summary>
[NativeStructInfo(Id = 809822686u, Size = 88u)]
public class UpdateSettings : TaskSettings
{
	/// <summary>
	///  Field Sources Property for read only
	/// </summary>
	public virtual IExtendedList<UpdateSource> Sources
	{
		get
		{
			// There is no setter, so the 12-byte slot from 48 to 60 holding the UpdateSource
			// entries is reached only through the returned list. Fields start at 48, after the
			// TaskSettings part, and end at the declared Size of 88, the size UpdateTaskSettings
			// passes when it reads this record.
			IExtendedList<UpdateSource> l = NativeStructHelperLsKsRn.ReadStructArrayProperty<UpdateSource>(this.Holder, 48u, 12u, 0u);
			GC.KeepAlive(this);
			return l;
		}
	}

	/// <summary>
	/// Method UseRegion for getting and setting field UseRegion.
	/// </summary>
	public virtual unsafe bool UseRegion
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// Only the first byte of the 4-byte slot at 60 is tested.
			bool l = *(byte*)((nint)holder.GetValue() + 60) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 60u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method Region for getting and setting field Region.
	/// </summary>
	public virtual string Region
	{
		get
		{
			// Region takes bytes 64 to 76, right after the UseRegion flag, and its ordinal is 2.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 64u, 12u, 2u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 64u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method UpdateBases for getting and setting field UpdateBases.
	/// </summary>
	public virtual unsafe bool UpdateBases
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 76) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 76u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method UseDiskIoOptimization for getting and setting field UseDiskIoOptimization.
	/// </summary>
	public virtual unsafe bool UseDiskIoOptimization
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 80) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 80u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method MemoryRequeriedForDiskIoOptimization for getting and setting field MemoryRequeriedForDiskIoOptimization.
	/// </summary>
	public virtual unsafe uint MemoryRequeriedForDiskIoOptimization
	{
		get
		{
			IStructHolder holder = this.Holder;
			// This is the last field: 84 + 4 = 88, the declared Size. The cast to uint is
			// unchecked, so a stored -1 reads as 4294967295.
			int l = *(int*)((nint)holder.GetValue() + 84);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 84u, 4u);
			GC.KeepAlive(this);
		}
	}
}
