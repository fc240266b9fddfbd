/*
 * Wraps a native network access rule whose first field is a Networks value, with read/write access
 * to it and equality over Networks, Allow, Inherited, Log and UserChanged. ApplicationBase.Equals
 * compares its NetworkAccessRules list with this method.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2321326523u)]
	public partial class NetworkAccessRule : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal NetworkAccessRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 2321326523u)
		{
		}

		internal unsafe NetworkAccessRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 2321326523u)
		{
		}

		protected unsafe NetworkAccessRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected NetworkAccessRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.NetworkAccessRule* NativeNetworkAccessRulePointer()
		{
			return (global::ksc_settings_compatibility.Hips.NetworkAccessRule*)GetNativeValue();
		}

		public unsafe SubnetTypeGlobal Networks
		{
			get
			{
				// Reads the first four bytes as an int and casts it to SubnetTypeGlobal; nothing
				// limits the result to defined members.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (SubnetTypeGlobal)result;
			}
			// Stores the enum's int value into those four bytes of the native rule.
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
			NetworkAccessRule networkAccessRule = obj as NetworkAccessRule;
			if (networkAccessRule == null)
			{
				return false;
			}
			// All five fields must be equal, checked left to right and stopping at the first
			// difference. The result depends only on the field values, not on which wrapper
			// instance or holder each rule came from.
			int num = ((Networks == networkAccessRule.Networks && Allow == networkAccessRule.Allow && Inherited == networkAccessRule.Inherited && Log == networkAccessRule.Log && UserChanged == networkAccessRule.UserChanged) ? 1 : 0);
			bool result = num != 0;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
