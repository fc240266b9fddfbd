/*
 * Maps two bool flags of a 56-byte native settings record onto 4-byte slots at offsets 48 and 52,
 * working directly on the holder's memory; 48 + 2 × 4 gives the declared size of 56.
 * UpdateTaskSettings reads this record as a nested struct at offset 268.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class OperationalSettings
/// </summary>
[NativeStructInfo(Id = 915203140u, Size = 56u)]
public class OperationalSettings : TaskSettings
{
	/// <summary>
	/// Method BackgroundTask for getting and setting field BackgroundTask.
	/// </summary>
	public virtual unsafe bool BackgroundTask
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// Only the byte at offset 48 is tested: nonzero means true.
			bool l = *(byte*)((nint)holder.GetValue() + 48) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// The setter writes the whole 4-byte slot, while the getter reads only its first byte.
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 48u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method ContinueUpgradeMode for getting and setting field ContinueUpgradeMode.
	/// </summary>
	public virtual unsafe bool ContinueUpgradeMode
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
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 52u, 4u);
			GC.KeepAlive(this);
		}
	}
}
