/*
 * Adds to TaskHeader a snooze flag, read as the byte at offset 56 of a 64-byte block; with no
 * constructor declared, only C#'s implicit parameterless one, calling TaskHeader's, exists.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 0x24E2DDC2, Size = 64)]
	public class KesTrialAlert : TaskHeader
	{
		public virtual unsafe bool snooze
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 56)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 56, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
