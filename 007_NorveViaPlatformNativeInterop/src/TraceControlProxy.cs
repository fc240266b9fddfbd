/*
 * Provides ITraceControl over a native object via BaseProxy. Its members enable a ChannelId at a
 * uint trace level, disable it, read its level and enabled state, and Flush. Each explicit member
 * throws the exception from NativeObjectCall.Absent() rather than returning its bool.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform.Traces
	{
		internal class TraceControlProxy: Details.BaseProxy,ITraceControl {

			internal unsafe TraceControlProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControl.EnableChannel(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId @channelId, uint @traceLevel) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControl.DisableChannel(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId @channelId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// traceLevel and isEnabled are ref parameters, so they keep whatever values the caller
        /// passed in, because the body throws first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControl.GetChannelConfig(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ChannelId @channelId, ref uint @traceLevel, ref bool @isEnabled) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces.ITraceControl.Flush() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
