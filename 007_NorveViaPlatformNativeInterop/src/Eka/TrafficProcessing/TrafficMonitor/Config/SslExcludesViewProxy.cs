/*
 * Wraps a native ISslExcludesView by passing its IObject and IServiceLocator pointers to
 * BaseProxy. Its sole member, GetSslExcludes, throws the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
{
internal class SslExcludesViewProxy : BaseProxy, ISslExcludesView
{
	unsafe internal SslExcludesViewProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// excludes stays unassigned and no ResultCode is produced, because the body cannot
        /// complete normally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config.ISslExcludesView.GetSslExcludes(out global::System.Collections.Generic.IList<string> @excludes) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.Config
