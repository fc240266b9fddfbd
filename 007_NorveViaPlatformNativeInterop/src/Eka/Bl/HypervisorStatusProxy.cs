/*
 * Proxy for a native IHypervisorStatus object, built from the IObject and IServiceLocator pointers
 * handed to BaseProxy. Each of the four explicit interface members throws the exception returned
 * by NativeObjectCall.Absent(). None of them writes to its ref argument or returns a ResultCode or
 * bool.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
internal class HypervisorStatusProxy : BaseProxy, IHypervisorStatus
{
	unsafe internal HypervisorStatusProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// The ref supportState argument stays as the caller passed it, because the throw happens
        /// before any assignment. The two methods below behave the same way.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IHypervisorStatus.GetHypervisorSupportState(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.HypervisorSupportState @supportState) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IHypervisorStatus.GetBootHypervisorState(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.BootHypervisorState @supportState) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IHypervisorStatus.GetCumulativeHypervisorSupportState(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.CumulativeHypervisorSupportState @supportState) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This throws the same way, and no notification state is changed here.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IHypervisorStatus.EnableNotification() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Bl
