/*
 * Wraps a native task-settings record with struct id 1453020064 whose excluded-application list is
 * exposed as an IList<string>. A new list wrapper is built on each get over this record's holder
 * and native address, and equality compares the two excluded lists in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection
{
	[NativeStructInfoAttribute(Id=1453020064)]
	public class TaskSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the native address typed as the settings layout, for code that reads the record
		/// directly.
		/// </summary>
		internal unsafe bl.remote_control_detection.TaskSettings* GetNativeTaskSettingsPointer()
		{
			return (bl.remote_control_detection.TaskSettings*)GetNativeValue();
		}
		internal TaskSettings(IStructHolder holder)
			: base(holder, 1453020064u)
		{
		}
		
		internal unsafe TaskSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1453020064u)
		{
		}
		
		protected unsafe TaskSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected TaskSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe IList<string> ExcludedApplications
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// Each get returns a distinct StringVectorWrapper built from m_holder and the same
				// native address, not a cached instance.
				StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			TaskSettings taskSettings = obj as TaskSettings;
			if (taskSettings == null)
			{
				return false;
			}
			IList<string> excludedApplications = taskSettings.ExcludedApplications;
			// Order and duplicates matter: the same names listed in a different order make the
			// settings unequal, and ["x","x"] differs from ["x"].
			bool result = ExcludedApplications.SequenceEqual(excludedApplications);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
