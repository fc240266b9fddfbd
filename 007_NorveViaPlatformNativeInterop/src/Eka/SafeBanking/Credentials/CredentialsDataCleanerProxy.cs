/*
 * Binds a native ICredentialsDataCleaner to .NET through BaseProxy. Both clearing members throw
 * the exception from NativeObjectCall.Absent(), so no data is cleared through this proxy and no
 * bool is returned.
 */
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
internal class CredentialsDataCleanerProxy : BaseProxy, ICredentialsDataCleaner
{
	unsafe internal CredentialsDataCleanerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// userPid is not examined.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials.ICredentialsDataCleaner.ClearCredentialsData(long @userPid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The urlMasks list is not enumerated, so null, empty and non-empty lists all lead to the
        /// throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials.ICredentialsDataCleaner.ClearCredentialsDataByUrlMasks(global::System.Collections.Generic.IList<string> @urlMasks) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.Credentials
