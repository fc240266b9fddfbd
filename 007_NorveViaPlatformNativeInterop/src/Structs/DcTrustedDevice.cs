using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class DcTrustedDevice
/// </summary>
[NativeStructInfo(Id = 716964481u, Size = 128u)]
public class DcTrustedDevice : PragueStruct
{
	/// <summary>
	/// Wraps the record behind holder rather than starting from this type's own Id.
	/// </summary>
	internal DcTrustedDevice(IStructHolder holder)
		: base(holder)
	{
	}

	/// <summary>
	/// For derived records that pass their own Id to the base.
	/// </summary>
	protected DcTrustedDevice(uint id)
		: base(id)
	{
	}

	/// <summary>
	/// The Id passed here must stay equal to the Id in the NativeStructInfo attribute.
	/// </summary>
	public DcTrustedDevice()
		: base(716964481u)
	{
	}

	/// <summary>
	/// Method DcTrustedDeviceCategory for getting and setting field DcTrustedDeviceCategory.
	/// </summary>
	public virtual unsafe uint DcTrustedDeviceCategory
	{
		get
		{
			// Fields start at byte 8, after the PragueStruct header, and end at the declared Size
			// of 128. The last string slot starts at 116 and is 12 bytes wide.
			IStructHolder holder = this.Holder;
			// The 4 bytes are read as int and cast to uint unchecked, so a stored -1 comes back as
			// 4294967295 and every 32-bit pattern round-trips through the setter.
			int l = *(int*)((nint)holder.GetValue() + 8);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 8u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceType for getting and setting field DcTrustedDeviceType.
	/// </summary>
	public virtual unsafe uint DcTrustedDeviceType
	{
		get
		{
			IStructHolder holder = this.Holder;
			int l = *(int*)((nint)holder.GetValue() + 12);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 12u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceName for getting and setting field DcTrustedDeviceName.
	/// </summary>
	public virtual string DcTrustedDeviceName
	{
		get
		{
			// Each string slot is 12 bytes, so Name, ID, VIDPID, ParentID and Comment sit at 16,
			// 28, 40, 52 and 64 in that order. The last argument is the field's ordinal: 2 for
			// Name, since Category and Type take 0 and 1.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 16u, 12u, 2u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 16u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceID for getting and setting field DcTrustedDeviceID.
	/// </summary>
	public virtual string DcTrustedDeviceID
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 28u, 12u, 3u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 28u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceVIDPID for getting and setting field DcTrustedDeviceVIDPID.
	/// </summary>
	public virtual string DcTrustedDeviceVIDPID
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 40u, 12u, 4u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 40u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceParentID for getting and setting field DcTrustedDeviceParentID.
	/// </summary>
	public virtual string DcTrustedDeviceParentID
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 52u, 12u, 5u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 52u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceComment for getting and setting field DcTrustedDeviceComment.
	/// </summary>
	public virtual string DcTrustedDeviceComment
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 64u, 12u, 6u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 64u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	///  Field DcTrustedDevicePrincipals Property for read only
	/// </summary>
	public virtual IExtendedList<DcPrincipal> DcTrustedDevicePrincipals
	{
		get
		{
			// There is no setter, so the 12-byte array slot from 76 to 88 is reached only through
			// the returned list. RuleEnabled begins right after it at 88.
			IExtendedList<DcPrincipal> l = NativeStructHelperLsKsRn.ReadStructArrayProperty<DcPrincipal>(this.Holder, 76u, 12u, 7u);
			GC.KeepAlive(this);
			return l;
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceRuleEnabled for getting and setting field DcTrustedDeviceRuleEnabled.
	/// </summary>
	public virtual unsafe bool DcTrustedDeviceRuleEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// Only the first byte of the 4-byte slot is tested. A nonzero byte elsewhere in the
			// slot does not make this true.
			bool l = *(byte*)((nint)holder.GetValue() + 88) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 88u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceUseVidMask for getting and setting field DcTrustedDeviceUseVidMask.
	/// </summary>
	public virtual unsafe bool DcTrustedDeviceUseVidMask
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 92) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 92u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceUsePidMask for getting and setting field DcTrustedDeviceUsePidMask.
	/// </summary>
	public virtual unsafe bool DcTrustedDeviceUsePidMask
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 96) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 96u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceInstanceId for getting and setting field DcTrustedDeviceInstanceId.
	/// </summary>
	public virtual string DcTrustedDeviceInstanceId
	{
		get
		{
			// InstanceId at 100 has ordinal 11 because the three flags at 88, 92 and 96 hold
			// ordinals 8 to 10.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 100u, 12u, 11u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 100u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceUseInstanceIdMask for getting and setting field DcTrustedDeviceUseInstanceIdMask.
	/// </summary>
	public virtual unsafe bool DcTrustedDeviceUseInstanceIdMask
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 112) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 112u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method DcTrustedDeviceInstanceIdMask for getting and setting field DcTrustedDeviceInstanceIdMask.
	/// </summary>
	public virtual string DcTrustedDeviceInstanceIdMask
	{
		get
		{
			// This is the record's last field: 116 + 12 = 128, the declared Size.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 116u, 12u, 13u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 116u, 12u);
			GC.KeepAlive(this);
		}
	}
}
