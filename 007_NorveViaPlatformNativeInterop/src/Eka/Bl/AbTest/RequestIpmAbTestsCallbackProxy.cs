/*
 * Represents a native IRequestIpmAbTestsCallback through BaseProxy. OnRequestIpmAbTestState throws
 * the NativeObjectCall.Absent() exception for every state value, so reporting a state through this
 * proxy never returns true or false.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AbTest
{
    internal class RequestIpmAbTestsCallbackProxy : BaseProxy, IRequestIpmAbTestsCallback
    {
        internal unsafe RequestIpmAbTestsCallbackProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.IRequestIpmAbTestsCallback.OnRequestIpmAbTestState(global::NorveVia.Platform.NativeInterop.Eka.Bl.AbTest.RequestIpmAbTestsState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
