/*
 * Wraps a native IGetAllChildAccountsCallback via BaseProxy. The result form takes a list of
 * ChildAccountProfile, and the error form takes an int code plus a
 * GetAllChildAccountsRequestError. Both throw the exception from NativeObjectCall.Absent(), so
 * nothing is delivered and no bool comes back.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class GetAllChildAccountsCallbackProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IGetAllChildAccountsCallback
    {
        internal GetAllChildAccountsCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IGetAllChildAccountsCallback.OnGetAllChildAccountsResult(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ChildAccountProfile> @profiles) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IGetAllChildAccountsCallback.OnGetAllChildAccountsError(int @error, global::NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.GetAllChildAccountsRequestError @info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
