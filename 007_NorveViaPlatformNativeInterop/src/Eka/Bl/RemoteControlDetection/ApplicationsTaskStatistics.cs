/*
 * Wraps a native statistics record with struct id 1081737250 whose application list is exposed as
 * an IList<string>. Each Applications get builds a new StringVectorWrapper over a field reference
 * made from this record's holder and native address. Equality compares the two lists element by
 * element, in order.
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
	[NativeStructInfoAttribute(Id=1081737250)]
	public class ApplicationsTaskStatistics : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the native address typed as the statistics layout, for code that reads the
		/// record directly.
		/// </summary>
		internal unsafe bl.remote_control_detection.ApplicationsTaskStatistics* GetNativeApplicationsTaskStatisticsPointer()
		{
			return (bl.remote_control_detection.ApplicationsTaskStatistics*)GetNativeValue();
		}
		// The task statistics wrappers make their own record of this type (new()), as EkaStruct() does.
		public ApplicationsTaskStatistics() { }
		internal ApplicationsTaskStatistics(IStructHolder holder)
			: base(holder, 1081737250u)
		{
		}
		
		internal unsafe ApplicationsTaskStatistics(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1081737250u)
		{
		}
		
		protected unsafe ApplicationsTaskStatistics(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected ApplicationsTaskStatistics(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		public unsafe IList<string> Applications
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// A new wrapper object is made on every get, so two reads give distinct objects
				// built over the same holder and address.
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
			ApplicationsTaskStatistics applicationsTaskStatistics = obj as ApplicationsTaskStatistics;
			if (applicationsTaskStatistics == null)
			{
				return false;
			}
			// The other record's list is fetched first; both are enumerated only inside
			// SequenceEqual.
			IList<string> applications = applicationsTaskStatistics.Applications;
			// SequenceEqual compares strings in order with ordinal equality: ["a","b"] against
			// ["b","a"] or against ["a"] gives false, and two empty lists give true.
			bool result = Applications.SequenceEqual(applications);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
