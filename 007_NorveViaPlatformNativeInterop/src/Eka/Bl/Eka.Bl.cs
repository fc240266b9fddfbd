/*
 * Wraps a native request record that holds two 32-bit counts, so managed code can read and write
 * them in place through the pointer m_holder returns. ActiveDevices sits at byte 0 and
 * DevicesLimit at byte 4. Equals treats two wrappers as equal when both counts match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[NativeStructInfo(Id = 98057052u)]
	public class AskExtendLicenseDevicesRequest : EkaStruct, IUnknownStruct
	{
		internal AskExtendLicenseDevicesRequest(IStructHolder holder)
			: base(holder, 98057052u)
		{
		}

		internal unsafe AskExtendLicenseDevicesRequest(IStructHolder owner, void* pointer)
			: base(owner, pointer, 98057052u)
		{
		}

		/// <summary>
		/// The protected constructors take the id from a derived type, so a subclass can reuse this
		/// layout under its own id.
		/// </summary>
		protected unsafe AskExtendLicenseDevicesRequest(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected AskExtendLicenseDevicesRequest(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe bl.AskExtendLicenseDevicesRequest* v()
		{
			return (bl.AskExtendLicenseDevicesRequest*)m_holder.GetValue();
		}

		public unsafe uint ActiveDevices
		{
			get
			{
				// The uint is stored as a raw int and cast back, so its bits survive unchanged:
				// writing 4294967295 stores -1, which reads back as 4294967295.
				int result = *(int*)m_holder.GetValue();
				// GC.KeepAlive keeps this wrapper, and with it m_holder, reachable until the
				// native read has finished.
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)m_holder.GetValue() = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe uint DevicesLimit
		{
			get
			{
				int result = *(int*)((byte*)m_holder.GetValue() + 4);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (uint)result;
			}
			set
			{
				*(int*)((byte*)m_holder.GetValue() + 4) = (int)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			AskExtendLicenseDevicesRequest askExtendLicenseDevicesRequest = obj as AskExtendLicenseDevicesRequest;
			if (askExtendLicenseDevicesRequest == null)
			{
				return false;
			}
			bool result;
			if (ActiveDevices == askExtendLicenseDevicesRequest.ActiveDevices && DevicesLimit == askExtendLicenseDevicesRequest.DevicesLimit)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
