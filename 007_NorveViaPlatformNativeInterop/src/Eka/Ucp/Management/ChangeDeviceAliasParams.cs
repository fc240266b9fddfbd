/*
 * Read-only wrapper over a native ucp.management.ChangeDeviceAliasParams carrying two strings:
 * HardwareId at offset 0 and Alias at offset 32. Both are read through Module1.afxy into new
 * managed strings, and Equals compares them.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
	[Details.NativeStructInfo(Id = 3337448466)]
	public class ChangeDeviceAliasParams : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ChangeDeviceAliasParams(Details.IStructHolder holder) : base(holder, 3337448466)
		{
		}

		/// <summary>
		/// This form hands the owner and the raw pointer to the base with this type's fixed id; the
		/// protected overloads let a subclass pass another id.
		/// </summary>
		internal unsafe ChangeDeviceAliasParams(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3337448466)
		{
		}

		protected unsafe ChangeDeviceAliasParams(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ChangeDeviceAliasParams(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.management.ChangeDeviceAliasParams* v()
		{
			return (ucp.management.ChangeDeviceAliasParams*) m_holder.GetValue();
		}

		public unsafe string HardwareId
		{
			get
			{
				// HardwareId sits at the very start of the struct, so no offset is added.
				string _rvalue = new string(Module1.afxy((eka.types.ev*) m_holder.GetValue()));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		public unsafe string Alias
		{
			get
			{
				// Alias begins 32 bytes after the start, so a change in the native layout must be
				// matched here.
				string _rvalue = new string(Module1.afxy((eka.types.ev*) (((nint) m_holder.GetValue()) + 32)));
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ChangeDeviceAliasParams o = obj as ChangeDeviceAliasParams;
			if (o == null)
				return false;
			// Compares both strings by ordinal value; if HardwareId differs, Alias is never read.
			bool _rvalue = HardwareId == o.HardwareId && Alias == o.Alias;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
