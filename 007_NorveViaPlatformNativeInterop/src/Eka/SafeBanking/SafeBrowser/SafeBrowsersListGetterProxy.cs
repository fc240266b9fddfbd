/*
 * Wraps a native ISafeBrowsersListGetter through BaseProxy. Its one member, GetBrowsersList,
 * throws the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
internal class SafeBrowsersListGetterProxy : BaseProxy, ISafeBrowsersListGetter
{
	unsafe internal SafeBrowsersListGetterProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// The ref browsersList is left as the caller passed it, whether null or filled, because
        /// the throw comes before any assignment. The pid is not examined.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.ISafeBrowsersListGetter.GetBrowsersList(long @pid, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.BrowserType> @browsersList) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
