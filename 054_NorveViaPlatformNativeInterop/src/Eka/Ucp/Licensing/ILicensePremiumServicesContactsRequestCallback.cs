/*
 * Completion for a premium services contacts request, carrying the int result and a
 * PremiumServicesContactsResult. The requester's PerformRequest takes this callback type.
 */
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	[Interface(Id = 0x236456AF)]
	public interface ILicensePremiumServicesContactsRequestCallback : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnPremiumServicesContactsRequestCompleted(int result,
			PremiumServicesContactsResult info);
	}
}
