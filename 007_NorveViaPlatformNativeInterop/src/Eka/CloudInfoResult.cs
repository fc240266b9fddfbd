/*
 * Declares the callback a caller implements to receive either a cloud info response or a no-data
 * signal, plus a fixed 24-byte native class layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.CloudInfo
	{
		[InterfaceAttribute(Id = 2954330849u)]
		public interface ICloudInfoHandler: IUnknownInterface
		{
			/// <summary>
			/// Both callbacks return a one-byte bool across the native boundary instead of the
			/// default four-byte one.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			bool HandleCloudInfo(NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ResponseV1 info);
			[return:MarshalAs(UnmanagedType.U1)]
			bool NoDataAvailable();
		}
	
		#pragma warning disable 169, 414
		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct CloudInfoHandlerStub
		{
			private long agkn;
		}

		#pragma warning restore 169, 414
	}
}
