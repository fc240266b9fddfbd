/*
 * Binds a native IPermissionsChecker to .NET by passing its IObject and IServiceLocator pointers
 * to BaseProxy. Its single member, IsFeatureAllowed, throws the exception from
 * NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
internal class PermissionsCheckerProxy : BaseProxy, IPermissionsChecker
{
	unsafe internal PermissionsCheckerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// Every featureId, zero included, leads to the throw. No ResultCode reports whether the
        /// feature is allowed.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements.IPermissionsChecker.IsFeatureAllowed(uint @featureId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
