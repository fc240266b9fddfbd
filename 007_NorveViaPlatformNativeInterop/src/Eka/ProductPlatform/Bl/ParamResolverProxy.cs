/*
 * Wraps a native IParamResolver through BaseProxy. Both resolve methods are explicit members that
 * throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
internal class ParamResolverProxy : BaseProxy, IParamResolver
{
	unsafe internal ParamResolverProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}

	/// <summary>
	/// The ref value keeps whatever the caller passed, because the throw comes before any
	/// assignment. The same holds for ResolveUrlParameter.
	/// </summary>
	ResultCode IParamResolver.ResolveParameter(string name, ref string value) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	ResultCode IParamResolver.ResolveUrlParameter(string name, ref string value) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
