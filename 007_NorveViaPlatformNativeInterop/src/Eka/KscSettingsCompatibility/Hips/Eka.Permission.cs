/*
 * Wraps a native permission entry: a PermissionType at the start of the record plus Allow and Log,
 * with equality over those three. ResourceRule and PrivilegeRule compare their Permissions lists
 * element by element with this method.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 743995641u)]
	public partial class Permission : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal Permission(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 743995641u)
		{
		}

		internal unsafe Permission(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 743995641u)
		{
		}

		protected unsafe Permission(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected Permission(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.Permission* NativePermissionPointer()
		{
			return (global::ksc_settings_compatibility.Hips.Permission*)GetNativeValue();
		}

		public unsafe PermissionType Type
		{
			get
			{
				// Casts the int at offset zero to PermissionType as is, so values outside the
				// enum's members pass through unchanged.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (PermissionType)result;
			}
			// Overwrites the same four bytes in the native entry with the enum's int value.
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals([global::System.Diagnostics.CodeAnalysis.AllowNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			Permission permission = obj as Permission;
			if (permission == null)
			{
				return false;
			}
			// Type and Allow are checked first, then Log. For example, two entries that differ
			// only in Log are unequal.
			int num = ((Type == permission.Type && Allow == permission.Allow) ? 1 : 0);
			bool result = (byte)((num != 0 && Log == permission.Log) ? 1 : 0) != 0;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
