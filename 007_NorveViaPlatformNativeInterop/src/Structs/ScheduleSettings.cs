/*
 * Presents a 212-byte native record as properties, each bound to a fixed byte offset in the buffer
 * from Holder.GetValue(). Integer and flag getters dereference that pointer directly. DateTime and
 * string fields go through OSSourceFunctions.GetDateTime and GetWString. Every setter calls an
 * OSSourceFunctions Set helper with the offset and width. The fields run from offset 8 to 212 in
 * this order: two identifiers, three timestamps, two flags, a TimeShift group, seven WeekDays2Skip
 * flags plus Sunday, an allow window with its own time-shift group, then Type, delays, a flag, a
 * name, flags and priorities.
 */
#pragma warning disable

using System;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{ 
	[NativeStructInfo(Id = 0xE2B80100u, Size = 212)]
	public  class ScheduleSettings: PragueStruct
	{
		/// <summary>
		/// Wraps a block that an existing holder already owns. The public constructor starts from
		/// Id 0xE2B80100, and the protected one lets a derived type pass its own Id.
		/// </summary>
		internal ScheduleSettings(IStructHolder holder): base(holder)
		{
		}
	
		protected ScheduleSettings(uint id): base(id)
		{
		}
	
		public ScheduleSettings(): base(0xE2B80100u)
		{
		}
	
		public virtual uint ScheduleClass 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Stored as a 32-bit signed integer and cast to uint with no range check,
						// so in the default unchecked context a stored -1 becomes 4294967295. The
						// other uint properties in this class follow the same pattern.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 8);
				
						// Keeps both the holder and this wrapper reachable until the pointer read
						// has finished. Without it, the GC could treat them as unreachable while
						// the raw address is still in use.
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						// Width 4 matches the slot at offsets 8 to 11; a wider write would reach
						// into ScheduleID at 12.
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 8, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint ScheduleID 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Second 32-bit slot, offsets 12 to 15. FirstRun's 8 bytes begin right
						// after, at 16.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 12);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 12, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual DateTime FirstRun 
		{
			get 
			{
				unsafe
				{
					{
						
						// GetDateTime converts the 8 bytes at offsets 16 to 23. The number after
						// the width differs for each timestamp (2, 3 and 4 for FirstRun, LastRun
						// and NextRun) and is not passed to SetDateTime.
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetDateTime(Holder, 16, 8, 2);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						// Must keep width 8; more would spill into LastRun at offset 24.
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetDateTime(value, Holder, 16, 8);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual DateTime LastRun 
		{
			get 
			{
				unsafe
				{
					{
						
						// Occupies offsets 24 to 31, with no gap between FirstRun and NextRun.
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetDateTime(Holder, 24, 8, 3);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetDateTime(value, Holder, 24, 8);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual DateTime NextRun 
		{
			get 
			{
				unsafe
				{
					{
						
						// NextRun ends at offset 40, where Enabled's slot begins, so widening any
						// of the three timestamps would overlap the next field.
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetDateTime(Holder, 32, 8, 4);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetDateTime(value, Holder, 32, 8);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool Enabled 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// The flag has a 4-byte slot at offsets 40 to 43, but only its first byte
						// is tested. Any nonzero byte reads as true, while SetBool is given the
						// full width 4.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 40) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 40, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool RaiseIfSkipped 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Flag slot at offsets 44 to 47, just before the TimeShift group. The
						// getter looks at byte 44 only.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 44) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 44, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeShift_dwYears 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// First of the TimeShift 32-bit fields, at offsets 48, 52, 56, 64, 68, 72
						// and 76. Offset 56 is read by TimeShift_dwTimeShiftDayOfMonth further
						// down, and no property reads offset 60.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 48);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 48, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeShift_dwMonths 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 52);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 52, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeShift_dwDays 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 64);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 64, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeShift_dwHours 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 68);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 68, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeShift_dwMinutes 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 72);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 72, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeShift_dwSeconds 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// TimeShift_dwSeconds ends the group at offset 80. Nothing in this class
						// combines the group's fields into one value; each is read and written on
						// its own.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 76);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 76, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool RelativeTimeShift 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Flag at offset 80, right where TimeShift_dwSeconds ends. Like the other
						// flags, it tests only the first byte of its 4-byte slot.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 80) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 80, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip0 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Starts eight consecutive 4-byte flags: WeekDays2Skip0 to WeekDays2Skip6,
						// then Sunday. WeekDays2Skip n sits at 84 + 4n, so WeekDays2Skip3 is at 84
						// + 12 = 96 and WeekDays2Skip6 at 108.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 84) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 84, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip1 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 88) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 88, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip2 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 92) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 92, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip3 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 96) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 96, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip4 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 100) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 100, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip5 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 104) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 104, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool WeekDays2Skip6 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 108) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 108, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool Sunday 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Sunday takes the slot after WeekDays2Skip6, at 112, and ends at 116,
						// where AllowWindowStart begins.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 112) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 112, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual DateTime AllowWindowStart 
		{
			get 
			{
				unsafe
				{
					{
						
						// AllowWindowStart and AllowWindowEnd occupy offsets 116 to 123 and 124 to
						// 131. Their getter numbers 22 and 23 are passed only to GetDateTime, as
						// with the earlier timestamps.
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetDateTime(Holder, 116, 8, 22);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetDateTime(value, Holder, 116, 8);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual DateTime AllowWindowEnd 
		{
			get 
			{
				unsafe
				{
					{
						
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetDateTime(Holder, 124, 8, 23);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetDateTime(value, Holder, 124, 8);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwYears 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Second time-shift group, spanning offsets 132 to 163. Unlike the first
						// group, it has a Weeks field, and no property reads offset 140.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 132);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 132, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwMonths 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 136);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 136, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwWeeks 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Weeks at 144 follows the unexposed offset 140, so the group's fields run
						// 132, 136, 144, 148, 152, 156, 160.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 144);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 144, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwDays 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 148);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 148, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwHours 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 152);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 152, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwMinutes 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 156);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 156, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint AllowWindowTimeShift_dwSeconds 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 160);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 160, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint Type 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// A bare 32-bit number at 164 with no enum applied, so any stored value
						// comes back unchanged.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 164);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 164, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}

		/// <summary>
		/// Declared out of offset order. Its slot at 56 lies between TimeShift_dwMonths (52) and
		/// the unexposed offset 60, and the layout depends only on these offsets, not on
		/// declaration order.
		/// </summary>
		public virtual uint TimeShift_dwTimeShiftDayOfMonth 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 56);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 56, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint TimeStartDelta 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// TimeStartDelta and StartDelay are plain 32-bit integers at 168 and 172.
						// No unit conversion happens here, so callers see the raw stored number.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 168);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 168, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint StartDelay 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 172);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 172, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual bool NeedInternet 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Flag at offset 176, directly before the 12-byte string slot.
						var result = *(byte*)(((IntPtr)holder.GetValue()) + 176) != 0;
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			[param: MarshalAs(UnmanagedType.U1)]
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetBool(value, Holder, 176, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual string ScheduleName 
		{
			get 
			{
				unsafe
				{
					{
						
						// GetWString reads the wide string from the slot at offsets 180 to 191.
						// The trailing 36 is a per-field number passed only to the getter.
						var result = NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.GetWString(Holder, 180, 12, 36);
				
						GC.KeepAlive(this);
				
						return result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						// Uses the same 12-byte width as the getter. This class checks nothing
						// about value before handing it to SetWString.
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetWString(value, Holder, 180, 12);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint ExtScheduleFlags 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// Ends at 196. No property covers the 4 bytes at 196 to 199, so
						// CpuPriority starts at 200.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 192);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 192, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint CpuPriority 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						// CpuPriority, FileIoPriority and MemoryPriority are consecutive 32-bit
						// slots at 200, 204 and 208. MemoryPriority ends at 212, the Size given in
						// NativeStructInfo, which makes it the last field.
						var result = *(int*)(((IntPtr)holder.GetValue()) + 200);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 200, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint FileIoPriority 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 204);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 204, 4);
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	
		public virtual uint MemoryPriority 
		{
			get 
			{
				unsafe
				{
					{
						
						var holder = Holder;
						var result = *(int*)(((IntPtr)holder.GetValue()) + 208);
				
						GC.KeepAlive(holder);
						GC.KeepAlive(this);
				
						return (uint)result;
					}
				}
			}
			
			set 
			{
				unsafe
				{
					{
						
						NorveVia.Platform.NativeInterop.Details.OSSourceFunctions.SetUInt32(value, Holder, 208, 4);
						// Width 4 keeps this write inside the record's final bytes, 208 to 211.
						GC.KeepAlive(this);
				
					}
				}
			}
		}
	}
}
