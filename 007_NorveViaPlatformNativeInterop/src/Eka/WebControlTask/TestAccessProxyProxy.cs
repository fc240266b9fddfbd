/*
 * Managed proxy that exposes a native object as ITestAccessProxy, with its pointers forwarded to
 * BaseProxy. TestRules takes a TestAccess Input and a ref Output, but it throws the exception from
 * NativeObjectCall.Absent() and leaves the caller's Output unchanged.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.WebControlTask
{
    internal unsafe class TestAccessProxyProxy
        : BaseProxy
        , ITestAccessProxy
    {
        internal  TestAccessProxyProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.WebControlTask.ITestAccessProxy.TestRules(global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Input @input, ref global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Output @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
