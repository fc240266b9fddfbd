/*
 * Managed proxy that exposes a native object as IQbUserFacade. The constructor passes its pointers
 * to BaseProxy, and RestoreFileToLocation throws the NativeObjectCall.Absent() exception, leaving
 * the ref errorString unchanged.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    internal unsafe class QbUserFacadeProxy
        : BaseProxy
        , IQbUserFacade
    {
        internal  QbUserFacadeProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IQbUserFacade.RestoreFileToLocation(ulong @threatId, string @filePath, uint @restoreTo, string @newName, ref string @errorString) => throw NativeObjectCall.Absent();
    }
}
