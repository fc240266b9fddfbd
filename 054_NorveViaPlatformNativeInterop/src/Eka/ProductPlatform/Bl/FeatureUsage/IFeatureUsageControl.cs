/*
 * Declares a usage-event contract: AddEvent takes a key and a value string and returns a one-byte
 * bool, while Flush takes nothing and returns a ResultCode.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage
{
	[Interface(Id = 2904175244u)]
	public interface IFeatureUsageControl : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool AddEvent(string key, string value);
		ResultCode Flush();
	}
}
