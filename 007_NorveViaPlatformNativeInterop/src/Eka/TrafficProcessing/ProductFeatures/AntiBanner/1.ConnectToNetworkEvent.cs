using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.WifiProtection
{
	[NativeStructInfo(Id = 2537549194u)]
	public partial class ConnectToNetworkEvent : EkaStruct, IUnknownStruct
	{
		internal unsafe wifi_protection.ConnectToNetworkEvent* NativePointer()
		{
			return (wifi_protection.ConnectToNetworkEvent*)GetNativeValue();
		}

		internal ConnectToNetworkEvent(IStructHolder holder)
			: base(holder, 2537549194u)
		{
		}

		internal unsafe ConnectToNetworkEvent(IStructHolder owner, void* pointer)
			: base(owner, pointer, 2537549194u)
		{
		}

		protected unsafe ConnectToNetworkEvent(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected ConnectToNetworkEvent(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ConnectToNetworkEvent connectToNetworkEvent = obj as ConnectToNetworkEvent;
			if (connectToNetworkEvent == null)
			{
				return false;
			}
			bool result;
			// NetworkInsecureReason is compared with Equals, so its own value semantics apply. The
			// other fields use ==.
			if (Reason == connectToNetworkEvent.Reason && SecurityType == connectToNetworkEvent.SecurityType && NetworkInsecureReason.Equals(connectToNetworkEvent.NetworkInsecureReason) && Ssid == connectToNetworkEvent.Ssid)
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
			return result;
		}
	}
}
