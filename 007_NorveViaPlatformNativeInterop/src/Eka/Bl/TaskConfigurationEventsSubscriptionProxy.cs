/*
 * Presents a native subscription source as ITaskConfigurationEventsSubscription via BaseProxy.
 * Both explicit members throw the NativeObjectCall.Absent() exception instead of returning a
 * TaskConfigurationEvents object.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class TaskConfigurationEventsSubscriptionProxy : BaseProxy, ITaskConfigurationEventsSubscription
    {
        internal unsafe TaskConfigurationEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfigurationEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.ITaskConfigurationEventsSubscription.SubscribeOnTaskEvents(string @profileName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This explicit Subscribe is separate from TaskConfigurationEvents.Subscribe(). No events
        /// object is created here, so that first-handler step never runs from this call.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfigurationEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.ITaskConfigurationEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
