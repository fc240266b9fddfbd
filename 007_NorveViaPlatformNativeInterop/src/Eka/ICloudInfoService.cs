/*
 * Offers three ways to get a cloud info response: a try that fills a caller-supplied value and
 * returns a bool, the same try returning a result code, and an asynchronous request reported
 * through the handler.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.CloudInfo
	{
		[InterfaceAttribute(Id = 3256684030u)]
		public interface ICloudInfoService: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool TryGetActual(ref NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ResponseV1 result);
			ResultCode AsyncGet(NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ICloudInfoHandler handler);
			ResultCode TryGetActualEx(ref NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo.ResponseV1 result);
		}
	}
}
