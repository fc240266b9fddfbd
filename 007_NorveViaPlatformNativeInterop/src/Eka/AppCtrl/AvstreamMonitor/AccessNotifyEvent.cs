/*
 * Wraps a native AV stream access record as an AvStreamInformation and adds no fields of its own.
 * Equals only checks that the argument is also an AccessNotifyEvent and then leaves the field
 * comparison to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	/// <summary>
	/// Provides information about AV stream access event
	/// </summary>
	[NativeStructInfo(Id = 0x7191AB24)]
	public partial class AccessNotifyEvent : AvStreamInformation, IUnknownStruct
	{
		unsafe internal app_ctrl.avstream_monitor.AccessNotifyEvent* ToNativePointer()
		{
			return (app_ctrl.avstream_monitor.AccessNotifyEvent*)GetNativeValue();
		}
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
				AccessNotifyEvent accessNotifyEvent = obj as AccessNotifyEvent;
				if (accessNotifyEvent == null)
				{
					result = false;
				}
				else
				{
					// base.Equals calls AvStreamInformation's override directly, so two events
					// compare equal exactly when all of the base stream fields match. An argument
					// that is only an AvStreamInformation fails the cast above and gives false.
					bool flag = base.Equals(accessNotifyEvent);
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
					result = flag;
				}
			}
			return result;
		}
	}
}
