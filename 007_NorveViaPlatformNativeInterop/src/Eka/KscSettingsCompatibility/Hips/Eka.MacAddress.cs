/*
 * Wraps a native MAC address record holding a type value and two MacAddressData blocks, with
 * read/write access to the type and value equality over all three.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1096922681u)]
	public partial class MacAddress : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal MacAddress(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 1096922681u)
		{
		}

		internal unsafe MacAddress(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 1096922681u)
		{
		}

		protected unsafe MacAddress(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected MacAddress(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.MacAddress* NativeMacAddressPointer()
		{
			return (global::ksc_settings_compatibility.Hips.MacAddress*)GetNativeValue();
		}

		public unsafe MacAddressType Type
		{
			get
			{
				// Reads the first four bytes of the record as an int and casts it to
				// MacAddressType without a range check, so a value outside the enum's members is
				// returned as is.
				int result = *(int*)GetNativeValue();
				GC.KeepAlive(this);
				return (MacAddressType)result;
			}
			// Writes the enum's underlying int over the same four bytes, changing the native
			// record in place.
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
			MacAddress macAddress = obj as MacAddress;
			if (macAddress == null)
			{
				return false;
			}
			bool num = false;
			// Compares Type, then AddressData0, then AddressData1 through MacAddressData.Equals,
			// stopping at the first mismatch; all three must match for true.
			if (Type == macAddress.Type)
			{
				MacAddressData addressData = AddressData0;
				MacAddressData obj2 = macAddress.AddressData0;
				if (addressData.Equals(obj2))
				{
					MacAddressData addressData2 = AddressData1;
					MacAddressData obj3 = macAddress.AddressData1;
					num = addressData2.Equals(obj3);
				}
			}
			bool result = num;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
