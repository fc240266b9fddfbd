/*
 * Wraps a native network adapter binding: its name, read as a string, plus an interface type and
 * lists of IP and MAC addresses, all of which take part in value equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Hips
{
	[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 860156539u)]
	public partial class NetworkAdapterBinding : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal NetworkAdapterBinding(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
			: base(holder, 860156539u)
		{
		}

		internal unsafe NetworkAdapterBinding(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
			: base(owner, pointer, 860156539u)
		{
		}

		protected unsafe NetworkAdapterBinding(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected NetworkAdapterBinding(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		internal unsafe global::ksc_settings_compatibility.Hips.NetworkAdapterBinding* NativeNetworkAdapterBindingPointer()
		{
			return (global::ksc_settings_compatibility.Hips.NetworkAdapterBinding*)GetNativeValue();
		}

		public unsafe string AdapterName
		{
			get
			{
				// Copies the characters at the record's start into a new managed string, so each
				// read reflects the current native text and the returned string does not change
				// afterwards.
				string result = new string(global::Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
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
			NetworkAdapterBinding networkAdapterBinding = obj as NetworkAdapterBinding;
			if (networkAdapterBinding == null)
			{
				return false;
			}
			bool num = false;
			string adapterName = networkAdapterBinding.AdapterName;
			// AdapterName and InterfaceType are checked first; the address lists are read only
			// when both match.
			if (AdapterName == adapterName && InterfaceType == networkAdapterBinding.InterfaceType)
			{
				IList<global::NorveVia.Platform.NativeInterop.Details.EkaStruct> ipAddresses = networkAdapterBinding.IpAddresses;
				// IpAddresses holds elements typed only as EkaStruct, so SequenceEqual calls each
				// element's own Equals override for its actual type. Both lists need the same
				// length and order.
				if (Enumerable.SequenceEqual(IpAddresses, ipAddresses))
				{
					IList<MacAddress> macAddresses = networkAdapterBinding.MacAddresses;
					// MacAddress.Equals compares each address's type and both data blocks, so two
					// bindings with the same MACs in a different order are unequal.
					num = Enumerable.SequenceEqual(MacAddresses, macAddresses);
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
