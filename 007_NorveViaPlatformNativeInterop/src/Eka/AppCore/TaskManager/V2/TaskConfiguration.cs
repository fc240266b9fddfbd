/*
 * Presents a native task configuration: an enabled byte at 0, Options and Level words at 4 and 8,
 * a type-erased settings slot at 12, an embedded TaskSchedule at 24 and a credentials store at
 * 156. Settings go in through SetSettings and come out through TryGetSettingsCopy or the typed
 * GetSettings, all on the same slot. Schedule and Credentials are built over addresses inside this
 * record under the same holder, and UpdateCredentials writes through the store view. Equals checks
 * the fields in layout order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.Schedule;
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
	[NativeStructInfo(Id = 4222476494u)]
	public class TaskConfiguration : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal TaskConfiguration(IStructHolder holder)
			: base(holder, 4222476494u)
		{
		}

		internal unsafe TaskConfiguration(IStructHolder owner, void* pointer)
			: base(owner, pointer, 4222476494u)
		{
		}

		protected unsafe TaskConfiguration(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}


		protected TaskConfiguration(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}


		internal unsafe app_core.task_manager.v2.TaskConfiguration* v()
		{
			return (app_core.task_manager.v2.TaskConfiguration*)m_holder.GetValue();
		}

		public unsafe bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true while the setter writes a bool, so a stored 2
				// reads back true and is written back as 1 after a get followed by a set.
				bool result = *(byte*)m_holder.GetValue() != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)m_holder.GetValue() = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe uint Options
		{
			get
			{
				// Options and Level are 32-bit words stored as int and returned as uint with their
				// bits unchanged.
				uint result = (uint)(*(int*)((byte*)m_holder.GetValue() + 4));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 4) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe uint Level
		{
			get
			{
				uint result = (uint)(*(int*)((byte*)m_holder.GetValue() + 8));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 8) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool TryGetSettingsCopy(out EkaStruct value)
		{
			if (!NativeModule.IsSet((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 12)))
			{
				GC.KeepAlive(this);
				value = null;
				return false;
			}
			value = NativeModule.CopyStruct((eka.AnyStructPtr*)((byte*)((app_core.task_manager.v2.TaskConfiguration*)m_holder.GetValue()) + 12uL));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return true;
		}

		public unsafe TaskSchedule Schedule
		{
			get
			{
				app_core.task_manager.v2.TaskConfiguration* ptr = (app_core.task_manager.v2.TaskConfiguration*)m_holder.GetValue();
				// The schedule is not copied out; the TaskSchedule is built on the address 24
				// bytes in, under this wrapper's holder.
				TaskSchedule result = new TaskSchedule(m_holder, (byte*)ptr + 24uL);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// A null value throws NullReferenceException before the schedule slot is touched.
				void* value2 = value.m_holder.GetValue();
				NativeModule.AssignTaskSchedule((app_core.task_manager.v2.schedule.TaskSchedule*)((byte*)m_holder.GetValue() + 24), (app_core.task_manager.v2.schedule.TaskSchedule*)value2);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		public unsafe CredentialsStoreView Credentials
		{
			get
			{
				app_core.task_manager.v2.TaskConfiguration* ptr = (app_core.task_manager.v2.TaskConfiguration*)m_holder.GetValue();
				// The credentials store begins at offset 156, after the embedded schedule that
				// starts at 24.
				CredentialsStoreView result = new CredentialsStoreView(m_holder, (eka.CredentialsStore*)((byte*)ptr + 156uL));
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
			TaskConfiguration taskConfiguration = obj as TaskConfiguration;
			if (taskConfiguration == null)
			{
				return false;
			}
			bool result = false;
			// Scalars are compared first, then the settings through AreEqual, then the schedule
			// field by field, then the credentials store; the first mismatch ends the chain.
			if (Enabled == taskConfiguration.Enabled && Options == taskConfiguration.Options && Level == taskConfiguration.Level)
			{
				void* value = (void*)((byte*)taskConfiguration.m_holder.GetValue() + 12);
				if (NativeModule.AreEqual((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 12), (eka.AnyStructPtr*)value))
				{
					TaskSchedule obj2 = Schedule;
					TaskSchedule val = taskConfiguration.Schedule;
					if (((object)obj2).Equals((object)val))
					{
						CredentialsStoreView obj3 = Credentials;
						CredentialsStoreView val2 = taskConfiguration.Credentials;
						if (((object)obj3).Equals((object)val2))
						{
							result = true;
						}
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// A copy of the task's settings as the type the caller knows them by; null when the slot holds none.
		/// </summary>
		public TSettings GetSettings<TSettings>() where TSettings : EkaStruct
			=> TryGetSettingsCopy(out var value) ? (TSettings)value : null;

		/// <summary>
		/// Writes the task's settings into the settings slot.
		/// </summary>
		public unsafe void SetSettings(EkaStruct settings)
		{
			// Writes into the same slot at 12 that TryGetSettingsCopy and GetSettings read.
			NativeModule.AssignStruct((eka.AnyStructPtr*)((byte*)m_holder.GetValue() + 12), settings);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Stores the given credentials; none stores empty ones (as the on-demand settings read none).
		/// </summary>
		public void UpdateCredentials(NorveVia.UI.Framework.Eka.Optional.Option<Credentials> credentials)
		{
			// An empty option creates a new native record with the public Credentials constructor
			// just for this call and passes it to the store view's Assign.
			Credentials.Assign(credentials.HasValue ? credentials.Value : new Credentials());
		}
	}
}
