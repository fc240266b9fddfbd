/*
 * Exposes a native task schedule record field by field. A flags word sits at offset 0, and the
 * optional start, pause and stop conditions are held as type-erased struct slots at 4, 16 and 28.
 * Three priorities follow at 40, 44 and 48, an embedded Credentials record at 52 and a byte list
 * at 116. Scalars are read and written in place, the conditions come back as structs built by
 * NativeModule.CopyStruct, and Credentials and UserData are built over addresses inside this
 * record. Equals walks the fields in layout order and stops at the first difference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Schedule
{
	[NativeStructInfo(Id = 2612735366u)]
	public class TaskSchedule : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal TaskSchedule(IStructHolder holder)
			: base(holder, 2612735366u)
		{
		}

		internal unsafe TaskSchedule(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2612735366u)
		{
		}

		protected unsafe TaskSchedule(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected TaskSchedule(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe app_core.task_manager.v2.schedule.TaskSchedule* v()
		{
			return (app_core.task_manager.v2.schedule.TaskSchedule*)m_holder.GetValue();
		}

		/// <summary>
		/// Stored as a signed int; the casts reinterpret the bits, so a value such as 0x80000000
		/// round-trips unchanged.
		/// </summary>
		public unsafe uint Flags
		{
			get
			{
				uint result = (uint)(*(int*)m_holder.GetValue());
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)m_holder.GetValue() = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool TryGetStartConditionCopy(out EkaStruct value)
		{
			if (!NativeModule.IsSet((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 4)))
			{
				GC.KeepAlive(this);
				value = null;
				return false;
			}
			value = NativeModule.CopyStruct((eka.AnyStructPtr*)((byte*)((app_core.task_manager.v2.schedule.TaskSchedule*)m_holder.GetValue()) + 4uL));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool TryGetPauseConditionCopy(out EkaStruct value)
		{
			if (!NativeModule.IsSet((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 16)))
			{
				GC.KeepAlive(this);
				value = null;
				return false;
			}
			value = NativeModule.CopyStruct((eka.AnyStructPtr*)((byte*)((app_core.task_manager.v2.schedule.TaskSchedule*)m_holder.GetValue()) + 16uL));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool TryGetStopConditionCopy(out EkaStruct value)
		{
			if (!NativeModule.IsSet((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 28)))
			{
				GC.KeepAlive(this);
				value = null;
				return false;
			}
			value = NativeModule.CopyStruct((eka.AnyStructPtr*)((byte*)((app_core.task_manager.v2.schedule.TaskSchedule*)m_holder.GetValue()) + 28uL));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return true;
		}

		/// <summary>
		/// The CPU, file I/O and memory priorities are three consecutive 32-bit values at 40, 44
		/// and 48, stored as int like Flags.
		/// </summary>
		public unsafe uint CpuPriority
		{
			get
			{
				uint result = (uint)(*(int*)((byte*)m_holder.GetValue() + 40));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 40) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe uint FileIoPriority
		{
			get
			{
				uint result = (uint)(*(int*)((byte*)m_holder.GetValue() + 44));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 44) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe uint MemoryPriority
		{
			get
			{
				uint result = (uint)(*(int*)((byte*)m_holder.GetValue() + 48));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 48) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials Credentials
		{
			get
			{
				app_core.task_manager.v2.schedule.TaskSchedule* ptr = (app_core.task_manager.v2.schedule.TaskSchedule*)m_holder.GetValue();
				// Builds a Credentials over the address 52 bytes into this record, under this
				// wrapper's holder, rather than calling the public Credentials constructor, which
				// creates a fresh record.
				NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials result = new NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials(m_holder, (byte*)ptr + 52uL);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// A null value throws NullReferenceException here, before anything is written;
				// then this schedule's slot at 52 and value's record are passed to
				// NativeModule.AssignCredentials, in that order.
				void* value2 = value.m_holder.GetValue();
				NativeModule.AssignCredentials((app_core.task_manager.v2.Credentials*)((byte*)m_holder.GetValue() + 52), (app_core.task_manager.v2.Credentials*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		public unsafe IList<byte> UserData
		{
			get
			{
				// The byte list starts at offset 116; the returned ByteListView is given the
				// holder and that address through a StructHolderFieldReference, not a list of
				// bytes.
				void* pointer = (void*)((byte*)m_holder.GetValue() + 116);
				ByteListView result = new ByteListView(new StructHolderFieldReference(m_holder, pointer));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TaskSchedule taskSchedule = obj as TaskSchedule;
			if (taskSchedule == null)
			{
				return false;
			}
			bool result = false;
			// Each nested test runs only when every earlier field matched, so a Flags mismatch
			// skips every native comparison.
			if (Flags == taskSchedule.Flags)
			{
				void* value = (void*)((byte*)taskSchedule.m_holder.GetValue() + 4);
				// Condition slots are compared with NativeModule.AreEqual on the two slot
				// addresses, at 4, 16 and 28 in turn.
				if (NativeModule.AreEqual((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 4), (eka.AnyStructPtr*)value))
				{
					void* value2 = (void*)((byte*)taskSchedule.m_holder.GetValue() + 16);
					if (NativeModule.AreEqual((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 16), (eka.AnyStructPtr*)value2))
					{
						void* value3 = (void*)((byte*)taskSchedule.m_holder.GetValue() + 28);
						if (NativeModule.AreEqual((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 28), (eka.AnyStructPtr*)value3) && CpuPriority == taskSchedule.CpuPriority && FileIoPriority == taskSchedule.FileIoPriority && MemoryPriority == taskSchedule.MemoryPriority)
						{
							NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials obj2 = Credentials;
							NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Credentials val = taskSchedule.Credentials;
							// Credentials.Equals compares the Login and Password strings, so two
							// schedules whose credentials sit at different addresses still match.
							if (((object)obj2).Equals((object)val))
							{
								IList<byte> list = taskSchedule.UserData;
								// The two UserData lists must have the same length and the same
								// byte at each index.
								if (System.Linq.Enumerable.SequenceEqual<byte>((IEnumerable<byte>)UserData, (IEnumerable<byte>)list))
								{
									result = true;
								}
							}
						}
					}
				}
			}
			// Keeps both wrappers alive until every read of their native memory is over.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
