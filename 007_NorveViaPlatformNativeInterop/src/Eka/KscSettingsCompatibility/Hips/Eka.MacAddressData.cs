/*
 * Wraps a six-byte native MAC address block, exposing Byte0 with read/write access and comparing
 * all six bytes for equality. MacAddress.Equals relies on this comparison for both of its address
 * blocks.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1007436340u)]
	public partial class MacAddressData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal MacAddressData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 1007436340u)
		{
		}

		internal unsafe MacAddressData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 1007436340u)
		{
		}

		protected unsafe MacAddressData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected MacAddressData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.MacAddressData* NativeMacAddressDataPointer()
		{
			return (global::ksc_settings_compatibility.Hips.MacAddressData*)GetNativeValue();
		}

		public unsafe byte Byte0
		{
			get
			{
				// Byte0 is the byte at the start of the block, read directly through the pointer
				// on every get.
				byte result = *(byte*)GetNativeValue();
				GC.KeepAlive(this);
				return result;
			}
			// Writes straight into native memory, so every wrapper over this pointer sees the new
			// value.
			set
			{
				*(byte*)GetNativeValue() = value;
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
			MacAddressData macAddressData = obj as MacAddressData;
			if (macAddressData == null)
			{
				return false;
			}
			// Bytes are compared in order 0 to 5, and && stops at the first difference. For
			// example, with 00-11-22-33-44-55 against 00-11-22-33-44-56, bytes 0 to 4 match and
			// Byte5 gives false. The int and byte casts only carry the same true/false result
			// along.
			int num = ((Byte0 == macAddressData.Byte0 && Byte1 == macAddressData.Byte1 && Byte2 == macAddressData.Byte2) ? 1 : 0);
			int num2 = ((num != 0 && Byte3 == macAddressData.Byte3) ? 1 : 0);
			bool result = (byte)((((num2 != 0 && Byte4 == macAddressData.Byte4) ? 1 : 0) != 0 && Byte5 == macAddressData.Byte5) ? 1 : 0) != 0;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
