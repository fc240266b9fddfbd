/*
 * Exposes a 176-byte native structure as typed properties. Each accessor passes Holder plus a
 * fixed offset and width to a helper picked by the field's type (uint, string, bool or list).
 * Getters also pass a slot index, which counts from 0 to 13 in declaration order. Every read and
 * write goes through Holder. Each accessor ends with GC.KeepAlive(this), which keeps the object
 * reachable until the helper call has returned.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

	[NativeStructInfo(Id = 0x2ABC0281, Size = 176)]
	public partial class DcTrustedDevice : Details.PragueStruct
	{
		/// <summary>
		/// Wraps an existing holder. The other two constructors pass an id to the base instead: the
		/// public one uses the same value as the attribute's Id, and the protected one lets a
		/// subclass supply its own.
		/// </summary>
		internal DcTrustedDevice(IStructHolder holder) : base(holder)
		{
		}
		protected DcTrustedDevice(uint id) : base(id)
		{
		}
		public DcTrustedDevice() : base(0x2ABC0281)
		{
		}
		public virtual uint DcTrustedDeviceCategory
		{
			get
			{
				// Fields here start at offset 16. There are two 4-byte uints at 16 and 20, then
				// 16-byte strings at 24, 40, 56, 72 and 88, so each slot begins where the previous
				// one ends.
				uint __ret =  vms(Holder, 16, 4, 0);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				// The setter passes the same offset and width as the getter but no slot index.
				vmr(value, Holder, 16, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual uint DcTrustedDeviceType
		{
			get
			{
				uint __ret =  vms(Holder, 20, 4, 1);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmr(value, Holder, 20, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceName
		{
			get
			{
				string __ret =  vmo(Holder, 24, 16, 2);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 24, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceID
		{
			get
			{
				string __ret =  vmo(Holder, 40, 16, 3);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 40, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceVIDPID
		{
			get
			{
				string __ret =  vmo(Holder, 56, 16, 4);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 56, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceParentID
		{
			get
			{
				string __ret =  vmo(Holder, 72, 16, 5);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 72, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceComment
		{
			get
			{
				string __ret =  vmo(Holder, 88, 16, 6);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 88, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual IExtendedList<DcPrincipal> DcTrustedDevicePrincipals
		{
			get
			{
				// There is no setter, so the list cannot be replaced through this property. Its
				// 16-byte slot at 104 ends at 120, where the first bool begins.
				IExtendedList<DcPrincipal> __ret =  vjd(Holder, 104, 16, 7);
				GC.KeepAlive(this);
				return __ret;
			}
		}
		public virtual bool DcTrustedDeviceRuleEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The bools here take 4-byte slots at 120, 124, 128 and 152. The U1 attributes
				// describe the bool value as one byte, separately from the slot width passed to
				// the helper.
				bool __ret =  vmq(Holder, 120, 4, 8);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 120, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual bool DcTrustedDeviceUseVidMask
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 124, 4, 9);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 124, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual bool DcTrustedDeviceUsePidMask
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 128, 4, 10);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 128, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceInstanceId
		{
			get
			{
				// The 4-byte slot at 128 ends at 132, so this string begins at 136 and bytes 132
				// to 135 are not mapped.
				string __ret =  vmo(Holder, 136, 16, 11);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 136, 16);
				GC.KeepAlive(this);
			}
		}
		public virtual bool DcTrustedDeviceUseInstanceIdMask
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool __ret =  vmq(Holder, 152, 4, 12);
				GC.KeepAlive(this);
				return __ret;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				vmp(value, Holder, 152, 4);
				GC.KeepAlive(this);
			}
		}
		public virtual string DcTrustedDeviceInstanceIdMask
		{
			get
			{
				// This is the last field: 160 + 16 = 176, which matches Size in the attribute, so
				// the layout ends exactly at the declared size.
				string __ret =  vmo(Holder, 160, 16, 13);
				GC.KeepAlive(this);
				return __ret;
			}
			set
			{
				vmn(value, Holder, 160, 16);
				GC.KeepAlive(this);
			}
		}
	}
}
