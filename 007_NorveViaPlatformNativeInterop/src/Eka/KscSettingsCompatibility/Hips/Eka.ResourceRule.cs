/*
 * Wraps a native resource rule with a RefId, a Permissions list and a UserChanged value, using the
 * same accessor and equality logic as PrivilegeRule. ApplicationBase.Equals compares its Resources
 * list with this method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1519476129u)]
	public partial class ResourceRule : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal ResourceRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 1519476129u)
		{
		}

		internal unsafe ResourceRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 1519476129u)
		{
		}

		protected unsafe ResourceRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected ResourceRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.ResourceRule* NativeResourceRulePointer()
		{
			return (global::ksc_settings_compatibility.Hips.ResourceRule*)GetNativeValue();
		}

		public unsafe uint RefId
		{
			get
			{
				// RefId sits in the first four bytes, and the int is reinterpreted as uint, so a
				// stored -2 reads as 4294967294. The ulong step leaves the value unchanged.
				ulong result = (uint)(*(int*)GetNativeValue());
				GC.KeepAlive(this);
				return (uint)result;
			}
			// Stores the uint's 32 bits as an int, which reverses the getter's reinterpretation.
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
			ResourceRule resourceRule = obj as ResourceRule;
			if (resourceRule == null)
			{
				return false;
			}
			int num;
			// A differing RefId ends the comparison without reading Permissions. Otherwise the
			// Permission lists must match in length and order, and UserChanged must match as well.
			if (RefId == resourceRule.RefId)
			{
				IList<Permission> permissions = resourceRule.Permissions;
				int num2 = (Enumerable.SequenceEqual(Permissions, permissions) ? 1 : 0);
				num = ((byte)((num2 != 0 && UserChanged == resourceRule.UserChanged) ? 1 : 0) != 0 ? 1 : 0);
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
