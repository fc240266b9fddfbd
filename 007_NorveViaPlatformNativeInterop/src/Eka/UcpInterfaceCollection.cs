/*
 * Declares three native class layouts for the facade connection, license and VPN connection event
 * sinks, each fixed at 24 bytes with a single declared 8-byte field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
	
		#pragma warning disable 169, 414
		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct KsdeFacadeConnectionEventsStub
		{
			private long agmo;
		}

		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct KsdeLicenseEventsStub
		{
			private long agmi;
		}

		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct KsdeVpnConnectionEventsStub
		{
			private long agmk;
		}

		#pragma warning restore 169, 414
	}
}
