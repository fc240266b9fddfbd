using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class JunkFilesCleanupTaskStatistics
/// </summary>
[NativeStructInfo(Id = 794841968u, Size = 32u)]
public class JunkFilesCleanupTaskStatistics : TaskStatistics
{
	/// <summary>
	/// Method total for getting and setting field total.
	/// </summary>
	public virtual unsafe uint total
	{
		get
		{
			// Fields follow the 24-byte TaskStatistics part. total at 24 and current at 28 fill
			// the record to its declared Size of 32.
			IStructHolder holder = this.Holder;
			// The stored int is cast to uint unchecked, so a raw -1 reads as 4294967295.
			int l = *(int*)((nint)holder.GetValue() + 24);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 24u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method current for getting and setting field current.
	/// </summary>
	public virtual unsafe uint current
	{
		get
		{
			IStructHolder holder = this.Holder;
			int l = *(int*)((nint)holder.GetValue() + 28);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 28u, 4u);
			GC.KeepAlive(this);
		}
	}
}
