using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials
{
/// <summary>
/// Managed proxy for the native credentials data cleaner, holding its object pointer via the base
/// proxy.
/// </summary>
internal class CredentialsDataCleanerProxy : BaseProxy, ICredentialsDataCleaner
{
	unsafe internal CredentialsDataCleanerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials
