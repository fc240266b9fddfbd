/*
 * Extends ProtectionSettings with a list of ScanObject entries, six bool flags, a list of
 * ScanObjectSettingsPair entries and a uint, laid out from offset 388 up to the declared Size of
 * 440. Both lists are getter-only and come from Std.UnmarshalList. The bools and the uint read raw
 * bytes through Holder.GetValue() and write through Std helpers, each followed by GC.KeepAlive.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 0xBF7F0300, Size = 440)]
	public class ScanObjects : ProtectionSettings
	{
		public virtual IExtendedList<ScanObject> ScanObjectsProperty
		{
			get
			{
				// The list takes 12 bytes, from 388 to 400, ending where ScanRemovable begins.
				var result = Std.UnmarshalList<ScanObject>(Holder, 388, 12, 0);
				GC.KeepAlive(this);
				return result;
			}
		}


		public virtual unsafe bool ScanRemovable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				// Only the first byte of the 4-byte slot at 400 decides the result: 0 is false,
				// and anything else is true.
				bool result = (*(byte*)(holder.GetValue() + 400)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 400, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ScanFixed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 404)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 404, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ScanRemovableFixed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 408)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 408, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ScanNonRemovableFixed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 412)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 412, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ScanNetwork
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 416)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Width 4, so each of the six flags from 400 to 420 fills its own slot without
				// overlapping the next.
				Std.MarshalUInt8(value, Holder, 416, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ScanSectors
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 420)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 420, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual IExtendedList<ScanObjectSettingsPair> ScanObjectSettingsPairs
		{
			get
			{
				// Occupies 424 to 436, reaching right up to ScanControllerServiceId.
				var result = Std.UnmarshalList<ScanObjectSettingsPair>(Holder, 424, 12, 7);
				GC.KeepAlive(this);
				return result;
			}
		}


		public virtual unsafe uint ScanControllerServiceId
		{
			get
			{
				var holder = Holder;
				// The final field: four bytes from 436 reach 440, the declared Size, and
				// OnDemandSettings starts its own fields at exactly 440.
				uint result = (uint)(*(int*)(holder.GetValue() + 436));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 436, 4);
				GC.KeepAlive(this);
			}
		}
	}
}
