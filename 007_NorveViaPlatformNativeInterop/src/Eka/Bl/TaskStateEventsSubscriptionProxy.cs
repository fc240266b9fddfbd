/*
 * Wraps a native subscription source as ITaskStateEventsSubscription through BaseProxy. All three
 * explicit members throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class TaskStateEventsSubscriptionProxy : BaseProxy, ITaskStateEventsSubscription
    {
        internal unsafe TaskStateEventsSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The handler passed in is not registered for taskType, so this call never leads to its
        /// OnTaskStateChanged being invoked.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ITaskStateEventsSubscription.SubscribeOnTaskTypeEvents(string @taskType, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents @handler) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The by-name and parameterless forms return no TaskStateEvents instance, for any
        /// taskName, so there is no event to add handlers to.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.ITaskStateEventsSubscription.SubscribeOnTaskEvents(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.Bl.ITaskStateEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
