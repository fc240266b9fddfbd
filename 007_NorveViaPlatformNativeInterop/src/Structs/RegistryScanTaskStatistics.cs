/*
 * Extends TaskStatistics with two uint counters at offsets 24 and 28 and a string whose 12-byte
 * region runs from 32 to the declared Size of 44.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 0x23A57180, Size = 44)]
	public class RegistryScanTaskStatistics : TaskStatistics
	{
		public virtual unsafe uint current
		{
			get
			{
				var holder = Holder;
				uint result = (uint)(*(int*)(holder.GetValue() + 24));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 24, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint total
		{
			get
			{
				var holder = Holder;
				uint result = (uint)(*(int*)(holder.GetValue() + 28));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 28, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual string progressText
		{
			get
			{
				// The getter and setter name the same region, offset 32 with width 12, which ends
				// at the struct's last byte.
				var result = Std.UnmarshalString(Holder, 32, 12, 2);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalString(value, Holder, 32, 12);
				GC.KeepAlive(this);
			}
		}
	}
}
