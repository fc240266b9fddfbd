/*
 * Adapts a native object, through BaseProxy, to IUrlNormalizer. Both normalization members throw
 * the exception from NativeObjectCall.Absent() without calling native code.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.NetworkServices
{
internal class UrlNormalizerProxy : BaseProxy, IUrlNormalizer
{
	unsafe internal UrlNormalizerProxy(NativeLayouts.IObject* obj, NativeLayouts.IServiceLocator* serviceLocator) 
		: base(obj, serviceLocator)
	{
	}
        /// <summary>
        /// NormalizeUrl reports success as a bool, while NormalizeUrlMask returns a ResultCode, and
        /// both hand back their output through a ref string.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.NetworkServices.IUrlNormalizer.NormalizeUrl(string @url, global::NorveVia.Platform.NativeInterop.Eka.NetworkServices.NormalizeMode @mode, ref string @normalizedUrl) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.NetworkServices.IUrlNormalizer.NormalizeUrlMask(string @mask, string @charsToPreserve, global::NorveVia.Platform.NativeInterop.Eka.NetworkServices.NormalizeMode @mode, ref string @normalizedMask) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
