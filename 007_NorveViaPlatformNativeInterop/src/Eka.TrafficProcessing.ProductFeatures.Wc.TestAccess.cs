/*
 * A proxy for ITestAccess over a native object and service locator via BaseProxy. Its two explicit
 * members, TestRules and GetOutput, both throw the exception returned by NativeObjectCall.Absent()
 * instead of calling into native code.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess
{
    using NorveVia.Platform.NativeInterop.Structs;

    internal class TestAccessProxy : BaseProxy, ITestAccess
    {
        internal unsafe TestAccessProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The throw happens first, so the ref Output argument is left exactly as the caller passed
        /// it. No bool or ResultCode ever reaches the caller; an exception escapes instead, for any
        /// input, including null settings.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.ITestAccess.TestRules(global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Settings @taskSettings, global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Input @input, ref global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Output @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.ITestAccess.GetOutput(global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Input @input, ref global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.Output @output) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
}
