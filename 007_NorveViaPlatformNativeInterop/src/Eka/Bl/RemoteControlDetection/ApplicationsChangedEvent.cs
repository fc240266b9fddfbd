/*
 * Wraps a native event record with struct id 3242949174 that exposes no members, so equality is by
 * type alone and any two ApplicationsChangedEvent instances compare equal.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection
{
	[NativeStructInfoAttribute(Id=3242949174)]
	public class ApplicationsChangedEvent : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Returns the native address typed as the event layout, the only access to its content
		/// from this wrapper.
		/// </summary>
		internal unsafe bl.remote_control_detection.ApplicationsChangedEvent* GetNativeApplicationsChangedEventPointer()
		{
			return (bl.remote_control_detection.ApplicationsChangedEvent*)GetNativeValue();
		}
		internal ApplicationsChangedEvent(IStructHolder holder)
			: base(holder, 3242949174u)
		{
		}
		
		internal unsafe ApplicationsChangedEvent(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3242949174u)
		{
		}
		
		protected unsafe ApplicationsChangedEvent(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}
		
		protected ApplicationsChangedEvent(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// No members are compared: any non-null ApplicationsChangedEvent, including a derived
			// one, is equal, and anything else is not.
			if (!(obj is ApplicationsChangedEvent))
			{
				return false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return true;
		}
	}
}
