/*
 * Second form of the premium services contacts callback, with the same method name and int result
 * but with the data arriving as PremiumServicesContactsResult2. PerformRequest2 takes this type.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x5C9F6422)]
	public interface ILicensePremiumServicesContactsRequestCallback2 : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnPremiumServicesContactsRequestCompleted(int result,
			PremiumServicesContactsResult2 info);
	}
}
