/*
 * Wraps a native schedule record. Id is a 32-bit value at the record's base address. Equals
 * matches on Id, ClassId, Name and NextRunTimeUTC, in that order.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
	[NativeStructInfo(Id = 0xA2671DA)]
	public partial class ScheduleInfo : EkaStruct, IUnknownStruct
	{
		internal ScheduleInfo(IStructHolder holder) : base(holder, 0xA2671DA)
		{
		}

		unsafe internal ScheduleInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA2671DA)
		{
		}

		unsafe protected ScheduleInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ScheduleInfo(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal product_platform.bl.ScheduleInfo* ToNativePointer()
		{
			return (product_platform.bl.ScheduleInfo*)GetNativeValue();
		}

		/// <summary>
		/// Unique ID of the schedule in triggers table
		/// </summary>
		public unsafe uint Id
		{
			get
			{
				// The signed read is reinterpreted as unsigned, and the setter casts back. For
				// example, 0xFFFFFFFF is stored as -1 and read back as 4294967295.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Returns false for null or a non-ScheduleInfo argument. result stays false unless all
		/// four fields match.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				ScheduleInfo scheduleInfo = obj as ScheduleInfo;
				if (scheduleInfo == null)
				{
					result = false;
				}
				else
				{
					result = false;
					bool flag = Id == scheduleInfo.Id && ClassId == scheduleInfo.ClassId;
					if (flag)
					{
						string name = scheduleInfo.Name;
						bool flag2 = Name == name;
						if (flag2)
						{
							DateTime nextRunTimeUTC = scheduleInfo.NextRunTimeUTC;
							// DateTime == compares Ticks only and ignores Kind, so two values with
							// the same ticks but different Kind still count as equal.
							bool flag3 = NextRunTimeUTC == nextRunTimeUTC;
							if (flag3)
							{
								result = true;
							}
						}
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
