/*
 * Wraps a native ucp.management.RemoveServiceForHardwareIdParams that has a HardwareId string at
 * offset 0 and a ServiceId stored natively as a signed int but exposed as uint. The string is
 * read-only, while ServiceId can be read and written in place through the typed struct pointer.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
	[Details.NativeStructInfo(Id = 2695973639)]
	public class RemoveServiceForHardwareIdParams : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal RemoveServiceForHardwareIdParams(Details.IStructHolder holder) : base(holder, 2695973639)
		{
		}

		internal unsafe RemoveServiceForHardwareIdParams(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2695973639)
		{
		}

		protected unsafe RemoveServiceForHardwareIdParams(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected RemoveServiceForHardwareIdParams(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.management.RemoveServiceForHardwareIdParams* v()
		{
			return (ucp.management.RemoveServiceForHardwareIdParams*) m_holder.GetValue();
		}

		public unsafe string HardwareId
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe uint ServiceId
		{
			get
			{
				ucp.management.RemoveServiceForHardwareIdParams* pStruct = (ucp.management.RemoveServiceForHardwareIdParams*) m_holder.GetValue();
				// Casting the stored int to uint keeps the bits, so a stored -1 reads back as
				// 4294967295.
				uint _rvalue = (uint) pStruct->ServiceId;
				GC.KeepAlive(this);
				return _rvalue;
			}
			set
			{
				ucp.management.RemoveServiceForHardwareIdParams* pStruct = (ucp.management.RemoveServiceForHardwareIdParams*) m_holder.GetValue();
				// The reverse cast keeps the bits too: in an unchecked context, writing 4294967295
				// stores -1, so a write followed by a read returns the same uint.
				pStruct->ServiceId = (int) value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			RemoveServiceForHardwareIdParams o = obj as RemoveServiceForHardwareIdParams;
			if (o == null)
				return false;
			// Equal only when both the hardware id strings and the uint service ids match.
			bool _rvalue = HardwareId == o.HardwareId && ServiceId == o.ServiceId;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
