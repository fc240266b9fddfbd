/*
 * Maps a 40-byte native record onto properties that read and write fixed offsets in the memory
 * behind Holder.GetValue(). Getters dereference that memory directly, while setters and the list
 * go through Std helpers. Each accessor ends with GC.KeepAlive so the object stays reachable until
 * the native access is done.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 0x2108A0DF, Size = 40)]
	public class DcAccessRule : PragueStruct
	{
		internal DcAccessRule(IStructHolder holder) : base(holder)
		{
		}
	
		/// <summary>
		/// Lets a derived type hand PragueStruct its own Id instead of 0x2108A0DF.
		/// </summary>
		protected DcAccessRule(uint id) : base(id)
		{
		}

		public DcAccessRule() : base(0x2108A0DF)
		{
		}

		public virtual unsafe uint DcRuleDeviceCategory
		{
			get
			{
				var holder = Holder;
				// The four bytes at offset 8 are read as int and cast to uint, which keeps the
				// bits, so a stored -1 returns 4294967295.
				uint result = (uint)(*(int*)(holder.GetValue() + 8));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 8, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint DcRuleDeviceType
		{
			get
			{
				var holder = Holder;
				uint result = (uint)(*(int*)(holder.GetValue() + 12));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 12, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint DcRuleAction
		{
			get
			{
				var holder = Holder;
				uint result = (uint)(*(int*)(holder.GetValue() + 16));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 16, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual IExtendedList<DcAttributes> DcRuleAttributes
		{
			get
			{
				// Spans 12 bytes from offset 20 and ends where DcRuleAudit starts at 32; there is
				// no setter.
				var result = Std.UnmarshalList<DcAttributes>(Holder, 20, 12, 3);
				GC.KeepAlive(this);
				return result;
			}
		}


		public virtual unsafe bool DcRuleAudit
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				// Tests only the first byte of this 4-byte slot, so any nonzero byte, such as 2,
				// reads as true.
				bool result = (*(byte*)(holder.GetValue() + 32)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 32, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool DcAllowITunesAccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 36)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 36, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
