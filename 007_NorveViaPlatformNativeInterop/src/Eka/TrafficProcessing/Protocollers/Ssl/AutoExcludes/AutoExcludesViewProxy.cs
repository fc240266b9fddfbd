/*
 * Proxy for a native IAutoExcludesView, constructed through BaseProxy from IObject and
 * IServiceLocator pointers. Get and Clear are explicit interface members that throw the exception
 * from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes
{
internal class AutoExcludesViewProxy : BaseProxy, IAutoExcludesView
{
	unsafe internal AutoExcludesViewProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// No string list is returned, empty or otherwise, and callers get the exception.
        /// </summary>
        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.IAutoExcludesView.Get() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Nothing is cleared and no bool reports success.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.IAutoExcludesView.Clear() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes
