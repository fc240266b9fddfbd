/*
 * Exposes one flag of a 64-byte native record as a bool, read and written in place in the holder's
 * native memory at offset 56.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class KesCloudAlert
/// </summary>
[NativeStructInfo(Id = 1010822535u, Size = 64u)]
public class KesCloudAlert : TaskHeader
{
	/// <summary>
	/// Method snooze for getting and setting field snooze.
	/// </summary>
	public virtual unsafe bool snooze
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// Any nonzero byte at offset 56 reads as true; zero reads as false.
			bool l = *(byte*)((nint)holder.GetValue() + 56) != 0;
			// Keeps the holder reachable until the raw read has finished.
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
