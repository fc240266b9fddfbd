/*
 * Wraps a native network packet rule and exposes its Enabled flag, stored as the record's first
 * byte. It defines no Equals override, so the NetworkPacketRules comparison in
 * ApplicationBase.Equals uses the Equals this class inherits.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1532372256u)]
	public class NetworkPacketRule : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal NetworkPacketRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 1532372256u)
		{
		}

		internal unsafe NetworkPacketRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 1532372256u)
		{
		}

		protected unsafe NetworkPacketRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected NetworkPacketRule(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.NetworkPacketRule* NativeNetworkPacketRulePointer()
		{
			return (global::ksc_settings_compatibility.Hips.NetworkPacketRule*)GetNativeValue();
		}

		public unsafe bool Enabled
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				// Any nonzero byte counts as true, so a stored 2 reads as true just like 1; only 0
				// reads as false.
				int result = ((*(byte*)GetNativeValue() != 0) ? 1 : 0);
				GC.KeepAlive(this);
				return (byte)result != 0;
			}
			// Writes the bool as a single byte over that first byte, matching the one-byte U1
			// marshalling declared on both accessors.
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				*(bool*)GetNativeValue() = value;
				GC.KeepAlive(this);
			}
		}
	}
}
