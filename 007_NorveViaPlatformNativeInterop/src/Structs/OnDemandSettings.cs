/*
 * Extends ScanObjects, whose declared 440-byte layout ends exactly where the first field here
 * begins, with bool and uint fields up to a total Size of 544. Most bool fields sit in 4-byte
 * slots spaced four apart, and their getters test only the first byte. Setters pass MarshalUInt8 a
 * width of 4 for most slots and 1 for the packed fields at 504, 540 and 541. The uint fields read
 * four bytes as int and reinterpret them as uint. Every accessor calls GC.KeepAlive after touching
 * native memory so the wrapper cannot be collected mid-access.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 0xBF7E5000, Size = 544)]
	public class OnDemandSettings : ScanObjects
	{
		/// <summary>
		/// Offset 440 is the first byte past ScanObjects' declared Size, so this class's fields
		/// follow the inherited ones without overlapping them.
		/// </summary>
		public virtual unsafe bool ScanNTFSStreams
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				// A byte of 0 reads false, and any other value, 1 or 255 alike, reads true.
				bool result = (*(byte*)(holder.GetValue() + 440)) != 0;
				// KeepAlive on holder and this keeps both reachable until after the dereference,
				// so neither can be collected while the pointer from GetValue is still being read.
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Writes through Std rather than the pointer, and the width of 4 matches the slot
				// spacing, since the next field starts at 444.
				Std.MarshalUInt8(value, Holder, 440, 4);
				GC.KeepAlive(this);
			}
		}


		/// <summary>
		/// Like every getter here, this reads native memory afresh on each call; the wrapper keeps
		/// no copy of the value.
		/// </summary>
		public virtual unsafe bool CountProgress
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 444)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 444, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool SyncPostponeProcess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 448)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 448, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool RootkitScan
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 452)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 452, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool DeepRootkitScan
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 456)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 456, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool UserControl
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 460)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 460, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool UseMultiThreading
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 464)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 464, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool FullScanLevelRequired
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 468)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 468, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool AllowAbs
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 472)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 472, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ThinOutFilesWithAbs
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 476)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 476, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool UseDriveType
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 480)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 480, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint ProfileType
		{
			get
			{
				var holder = Holder;
				// A uint field is read as int and cast, which keeps the bit pattern: stored bytes
				// FF FF FF FF give 4294967295.
				uint result = (uint)(*(int*)(holder.GetValue() + 484));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Std.MarshalUint receives the offset and a width of 4, the same four bytes the
				// getter reads.
				Std.MarshalUint(value, Holder, 484, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool UseMultiCleanup
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 488)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 488, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint IoTuningFlags
		{
			get
			{
				var holder = Holder;
				// The whole 32-bit value is read at once, so any bit pattern the native side
				// stores comes back bit for bit as the uint.
				uint result = (uint)(*(int*)(holder.GetValue() + 492));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 492, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool EnableStopMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 496)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 496, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint StopMode
		{
			get
			{
				var holder = Holder;
				uint result = (uint)(*(int*)(holder.GetValue() + 500));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 500, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ResolvePathCaseInScanObjects
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 504)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Width 1 here, unlike the 4 used by the bool fields before it; ScanProfileId
				// still starts at 508, so bytes 505 to 507 lie between the two fields.
				Std.MarshalUInt8(value, Holder, 504, 1);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe uint ScanProfileId
		{
			get
			{
				var holder = Holder;
				// Every uint in this class sits on a multiple of four: 484, 492, 500 and 508.
				uint result = (uint)(*(int*)(holder.GetValue() + 508));
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Std.MarshalUint(value, Holder, 508, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool UseCpuLimit
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 512)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 512, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool ScanResourceFork
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				// Offsets are fixed per field rather than computed, so 532 does not follow from
				// UseCpuLimit's 512 plus 4; it has to match the native layout as given.
				bool result = (*(byte*)(holder.GetValue() + 532)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 532, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool EnableMountPointDiscovery
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 536)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Still width 4 at 536, which ends exactly at 540, where the one-byte fields
				// begin.
				Std.MarshalUInt8(value, Holder, 536, 4);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool AutoAddAssociatedProfilePaths
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				bool result = (*(byte*)(holder.GetValue() + 540)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Width 1 because CheckPathVisibilityForUser occupies the very next byte at 541,
				// so the two flags sit in adjacent bytes 540 and 541.
				Std.MarshalUInt8(value, Holder, 540, 1);
				GC.KeepAlive(this);
			}
		}


		public virtual unsafe bool CheckPathVisibilityForUser
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				var holder = Holder;
				// The last field here: one byte at 541 ends at 542, two bytes short of the
				// declared Size of 544.
				bool result = (*(byte*)(holder.GetValue() + 541)) != 0;
				GC.KeepAlive(holder);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Std.MarshalUInt8(value, Holder, 541, 1);
				GC.KeepAlive(this);
			}
		}
	}
}
