/*
 * Wraps a native ucp.management.UserDeviceInfo. It has string fields at offsets 0, 32, 68, 104 and
 * 136, a registration time, and a list of ServiceInstallation entries at offset 176. HardwareId
 * and RegistrationTime can be written back into the native struct, and the other members shown are
 * read-only. Getters compute addresses from m_holder.GetValue() again on each call, and Equals
 * compares nine members, with the list compared in order.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
	[Details.NativeStructInfo(Id = 677328560)]
	public partial class UserDeviceInfo : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal UserDeviceInfo(Details.IStructHolder holder) : base(holder, 677328560)
		{
		}

		internal unsafe UserDeviceInfo(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 677328560)
		{
		}

		protected unsafe UserDeviceInfo(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected UserDeviceInfo(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.management.UserDeviceInfo* v()
		{
			return (ucp.management.UserDeviceInfo*) m_holder.GetValue();
		}

		public unsafe string HardwareId
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
			set
			{
				// The setter passes Module1.WriteNativeText the same address the getter reads,
				// cast to NativeLayouts.types.NativeTextBuffer*.
				Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*) m_holder.GetValue(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe string GroupId
		{
			get
			{
				string _rvalue = new string(Module1.afxy((eka.types.ev*) (((nint) m_holder.GetValue()) + 32)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string OsVersion
		{
			get
			{
				// Unlike HardwareId and GroupId, these strings come straight from Module1.ybf
				// without new string. Their offsets, 68, 104 and 136, are not multiples of 32.
				string _rvalue = Module1.ybf((eka.types.ev*) (((nint) m_holder.GetValue()) + 68));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string DeviceName
		{
			get
			{
				string _rvalue = Module1.ybf((eka.types.ev*) (((nint) m_holder.GetValue()) + 104));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string DeviceAlias
		{
			get
			{
				string _rvalue = Module1.ybf((eka.types.ev*) (((nint) m_holder.GetValue()) + 136));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe DateTime RegistrationTime
		{
			get
			{
				ucp.management.UserDeviceInfo* pStruct = (ucp.management.UserDeviceInfo*) m_holder.GetValue();
				datetime_t value_v = pStruct->RegistrationTime;
				// Module1.ses turns the native datetime_t into a DateTime.
				DateTime _rvalue = Module1.ses(value_v);
				GC.KeepAlive(this);
				return _rvalue;
			}
			set
			{
				ucp.management.UserDeviceInfo* pStruct = (ucp.management.UserDeviceInfo*) m_holder.GetValue();
				// Only the seconds member of the native time value is assigned, with the result of
				// Module1.ToUnixSeconds(value).
				pStruct->RegistrationTime.seconds = Module1.ToUnixSeconds(value);
				GC.KeepAlive(this);
			}
		}

		public unsafe IList<ServiceInstallation> ServiceInstallations
		{
			get
			{
				void* pValue = (void*) (((nint) m_holder.GetValue()) + 176);
				// The list is built over a StructHolderFieldReference that pairs m_holder with the
				// field at offset 176.
				Details.EkaList<ServiceInstallation> _rvalue = new Details.EkaList<ServiceInstallation>(new Details.StructHolderFieldReference(m_holder, pValue));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			UserDeviceInfo o = obj as UserDeviceInfo;
			if (o == null)
				return false;
			// && stops at the first difference. SequenceEqual needs the same count and
			// ServiceInstallation.Equals true at each position, so reordered installations make
			// two devices unequal.
			bool _rvalue = HardwareId == o.HardwareId && GroupId == o.GroupId && OsType == o.OsType && OsVersion == o.OsVersion &&
			               DeviceType == o.DeviceType && DeviceName == o.DeviceName && DeviceAlias == o.DeviceAlias &&
			               RegistrationTime == o.RegistrationTime && ServiceInstallations.SequenceEqual(o.ServiceInstallations);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
