/*
 * Wraps a native policy value holding a list of Hips application groups together with Mandatory
 * and Locked. Two such values are compared by the list contents and both flags.
 * HipsSettings.Equals uses it for AppGroups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3539291614u)]
	public partial class PolicyValued2f54dde : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal PolicyValued2f54dde(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 3539291614u)
		{
		}

		internal unsafe PolicyValued2f54dde(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 3539291614u)
		{
		}

		protected unsafe PolicyValued2f54dde(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected PolicyValued2f54dde(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.LargeBlock04* NativeApplicationGroupPolicyPointer()
		{
			return (global::ksc_settings_compatibility.LargeBlock04*)GetNativeValue();
		}

		public unsafe IList<Hips.ApplicationGroup> Value
		{
			get
			{
				void* nativeValue = GetNativeValue();
				// Builds a new ApplicationGroupList on every get, referencing the field at the
				// record's start through this wrapper's holder, so two gets return different list
				// objects.
				global::NorveVia.Platform.NativeInterop.Details.ApplicationGroupList result = new global::NorveVia.Platform.NativeInterop.Details.ApplicationGroupList(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, nativeValue));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals([global::System.Diagnostics.CodeAnalysis.AllowNull] object obj)
		{
			if (obj == null)
			{
				return false;
			}
			PolicyValued2f54dde policyValued2f54dde = obj as PolicyValued2f54dde;
			if (policyValued2f54dde == null)
			{
				return false;
			}
			IList<Hips.ApplicationGroup> value = policyValued2f54dde.Value;
			// SequenceEqual walks both lists in order with ApplicationGroup.Equals, so groups with
			// equal contents in a different order make the values unequal; two empty lists count
			// as equal.
			int num = (Enumerable.SequenceEqual(Value, value) ? 1 : 0);
			// Mandatory and Locked are checked only after the lists match, and the nested casts
			// only carry that true/false result. For example, equal lists with equal Mandatory but
			// different Locked give false.
			bool result = (byte)((((num != 0 && Mandatory == policyValued2f54dde.Mandatory) ? 1 : 0) != 0 && Locked == policyValued2f54dde.Locked) ? 1 : 0) != 0;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
