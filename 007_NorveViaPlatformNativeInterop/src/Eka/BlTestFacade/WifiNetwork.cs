/*
 * Wraps a native Wi-Fi network record. Ssid is decoded from a character buffer at the record's
 * base address. Equals requires Ssid, Bssid, Auth, Cipher, WpsEnabled and Connected to all match.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	[NativeStructInfo(Id = 0x7824367D)]
	public partial class WifiNetwork : EkaStruct, IUnknownStruct
	{
		internal WifiNetwork(IStructHolder holder) : base(holder, 0x7824367D)
		{
		}

		unsafe internal WifiNetwork(IStructHolder owner, void* pointer) : base(owner, pointer, 0x7824367D)
		{
		}

		unsafe protected WifiNetwork(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected WifiNetwork(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		unsafe internal bl_test_facade.WifiNetwork* ToNativePointer()
		{
			return (bl_test_facade.WifiNetwork*)GetNativeValue();
		}

		/// <summary>
		/// Getter only; each call builds a new managed string from the native buffer at offset
		/// zero.
		/// </summary>
		public unsafe string Ssid
		{
			get
			{
				string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				WifiNetwork wifiNetwork = obj as WifiNetwork;
				if (wifiNetwork == null)
				{
					result = false;
				}
				else
				{
					string ssid = wifiNetwork.Ssid;
					// The && chain stops at the first mismatch, so later fields are not read once
					// one differs. A network seen as connected and then disconnected compares
					// unequal, even with the same SSID and BSSID.
					bool flag = Ssid == ssid && Bssid == wifiNetwork.Bssid && Auth == wifiNetwork.Auth && Cipher == wifiNetwork.Cipher && WpsEnabled == wifiNetwork.WpsEnabled && Connected == wifiNetwork.Connected;
					if (flag)
					{
						result = true;
					}
					else
					{
						result = false;
					}
					GC.KeepAlive(this);
					GC.KeepAlive(obj);
					GC.KeepAlive(this);
				}
			}
			return result;
		}
	}
}
