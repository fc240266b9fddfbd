/*
 * Wraps a native ucp.management.ServiceInstallation, the element type of
 * UserDeviceInfo.ServiceInstallations, and exposes its IsUnconfirmed flag for reading and writing
 * in place. Equals compares ServiceId together with that flag.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
	[Details.NativeStructInfo(Id = 1870103797)]
	public partial class ServiceInstallation : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ServiceInstallation(Details.IStructHolder holder) : base(holder, 1870103797)
		{
		}

		internal unsafe ServiceInstallation(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1870103797)
		{
		}

		protected unsafe ServiceInstallation(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ServiceInstallation(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.management.ServiceInstallation* v()
		{
			return (ucp.management.ServiceInstallation*) m_holder.GetValue();
		}

		public unsafe bool IsUnconfirmed
		{
			// The flag crosses the boundary as a one-byte value, as MarshalAs(UnmanagedType.U1) on
			// both accessors specifies.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ucp.management.ServiceInstallation* pStruct = (ucp.management.ServiceInstallation*) m_holder.GetValue();
				// Read straight from the typed struct on every access, so a change made in native
				// memory shows on the next read.
				bool _rvalue = pStruct->IsUnconfirmed;
				GC.KeepAlive(this);
				return _rvalue;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ucp.management.ServiceInstallation* pStruct = (ucp.management.ServiceInstallation*) m_holder.GetValue();
				// Writes into the native struct itself, so any other reader of the same native
				// memory sees the new value.
				pStruct->IsUnconfirmed = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ServiceInstallation o = obj as ServiceInstallation;
			if (o == null)
				return false;
			// ServiceId and IsUnconfirmed must both match; UserDeviceInfo's list comparison relies
			// on this check for each element.
			bool _rvalue = ServiceId == o.ServiceId
			               && IsUnconfirmed == o.IsUnconfirmed;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
