/*
 * Wraps a native pair of policy values, Enabled and Value, and compares two instances by
 * delegating to each policy value's own Equals. HipsSettings uses it for
 * DeleteRulesForAppsNotStartedInMinutes.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 488224748u)]
	public partial class EnabledIntegerValue : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal EnabledIntegerValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 488224748u)
		{
		}

		internal unsafe EnabledIntegerValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 488224748u)
		{
		}

		protected unsafe EnabledIntegerValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected EnabledIntegerValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.EnabledIntegerValue* NativeEnabledIntegerValuePointer()
		{
			return (global::ksc_settings_compatibility.Hips.EnabledIntegerValue*)GetNativeValue();
		}

		public unsafe PolicyValuea0fc73cf Enabled
		{
			get
			{
				global::ksc_settings_compatibility.Hips.EnabledIntegerValue* nativeValue = (global::ksc_settings_compatibility.Hips.EnabledIntegerValue*)GetNativeValue();
				// Each get builds a new PolicyValuea0fc73cf over this record's own address and the
				// same holder. The wrapper therefore reads this record's memory rather than a
				// snapshot taken earlier.
				PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (void*)nativeValue);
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
			EnabledIntegerValue enabledIntegerValue = obj as EnabledIntegerValue;
			if (enabledIntegerValue == null)
			{
				return false;
			}
			PolicyValuea0fc73cf enabled = Enabled;
			// Value is read only when Enabled matches. Because Enabled returns a new wrapper on
			// every get, the comparison must go through Equals rather than reference identity.
			if (enabled.Equals(enabledIntegerValue.Enabled))
			{
				PolicyValuea211699a value = Value;
				PolicyValuea211699a obj2 = enabledIntegerValue.Value;
				bool result = value.Equals(obj2);
				GC.KeepAlive(this);
				GC.KeepAlive(obj);
				GC.KeepAlive(this);
				return result;
			}
			// The mismatch path keeps both wrappers alive too, since Enabled was read from native
			// memory on this path as well.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return false;
		}
	}
}
