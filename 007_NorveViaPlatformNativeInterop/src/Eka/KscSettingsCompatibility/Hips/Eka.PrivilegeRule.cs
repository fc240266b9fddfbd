/*
 * Wraps a native privilege rule identified by RefId, holding a Permissions list and a UserChanged
 * value, and defines equality over those three. ApplicationBase.Equals compares its Privileges
 * list with this method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 543369670u)]
	public partial class PrivilegeRule : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal PrivilegeRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 543369670u)
		{
		}

		internal unsafe PrivilegeRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 543369670u)
		{
		}

		protected unsafe PrivilegeRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected PrivilegeRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.PrivilegeRule* NativePrivilegeRulePointer()
		{
			return (global::ksc_settings_compatibility.Hips.PrivilegeRule*)GetNativeValue();
		}

		public unsafe uint RefId
		{
			get
			{
				// Reads the int at the start of the rule and reinterprets its 32 bits as unsigned,
				// so a stored -1 reads as 4294967295. Widening to ulong and narrowing back does
				// not change the value.
				ulong result = (uint)(*(int*)GetNativeValue());
				GC.KeepAlive(this);
				return (uint)result;
			}
			// Writes the value back as an int with the same bit pattern in the default unchecked
			// context, so a get after a set returns the same number.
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
			PrivilegeRule privilegeRule = obj as PrivilegeRule;
			if (privilegeRule == null)
			{
				return false;
			}
			int num;
			if (RefId == privilegeRule.RefId)
			{
				IList<Permission> permissions = privilegeRule.Permissions;
				// Permissions are compared in order with Permission.Equals and must have equal
				// length. UserChanged is checked only once RefId and the list both match.
				int num2 = (Enumerable.SequenceEqual(Permissions, permissions) ? 1 : 0);
				num = ((byte)((num2 != 0 && UserChanged == privilegeRule.UserChanged) ? 1 : 0) != 0 ? 1 : 0);
			}
			else
			{
				num = 0;
			}
			bool result = num != 0;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
