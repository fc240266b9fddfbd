/*
 * Presents a native task session as ITaskSession, with the object and service locator pointers
 * handed unchanged to BaseProxy. Each member is an explicit ITaskSession implementation whose body
 * is a throw expression using NativeObjectCall.Absent(). As a result, no call returns a value, no
 * asynchronous operation starts, and this class never invokes a completion callback passed to it.
 * Out parameters are left unwritten, and EkaStruct arguments are neither read nor filled.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    internal class TaskSessionProxy : BaseProxy, ITaskSession
    {
        internal unsafe TaskSessionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// GetDescriptor and GetTaskProfile return neither a descriptor nor a profile.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskSessionDescriptor global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetDescriptor() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetTaskProfile() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// StartTaskAsync throws synchronously rather than returning a controller.
        /// completionCallback is neither stored nor called, so the exception is the only signal of
        /// the outcome.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.StartTaskAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The 2-suffixed variants add a RequestFlag argument. flags is ignored, and the call
        /// throws just like the variant without it.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.StartTaskAsync2(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestFlag @flags, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Stop follows the same pattern as Start: a synchronous throw, no controller, and the
        /// callback left untouched.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.StopTaskAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.StopTaskAsync2(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestFlag @flags, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Pause requests fail the same way. GetState below also throws, so no paused state can be
        /// observed through this proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.PauseTaskAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.PauseTaskAsync2(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestFlag @flags, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Resume and ResumeTaskAsync2 mirror Pause. A Pause followed by a Resume produces two
        /// exceptions and no state change visible through this proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.ResumeTaskAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.ResumeTaskAsync2(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestFlag @flags, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.IStateChangeRequestCompletionCallback @completionCallback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// UpdateSettingsAsync never calls into the ITaskSettingsModifier, so no code in the
        /// modifier runs from here.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.UpdateSettingsAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSettingsModifier @modifier) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// level and revision are out parameters left unwritten. The settings EkaStruct comes back
        /// to the caller unchanged.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetSettings(out uint @level, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings, out uint @revision) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// GetSettings2 takes the Common.RequestInformation type, unlike GetState below, which
        /// takes the V2 RequestInformation. Apart from that argument it behaves like GetSettings.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetSettings2(out uint @level, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings, out uint @revision, global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No TaskState value is returned, default or otherwise.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskState global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetState(global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The interface gives the PragueAdHoc state query a raw uint result, but this member
        /// throws before producing one.
        /// </summary>
        uint global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetState_PragueAdHoc() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The statistics EkaStruct is left as the caller supplied it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetStatistics(global::NorveVia.Platform.NativeInterop.Details.EkaStruct @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// GetTimestamps and GetStartRequestInformation return no struct values.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskTimestamps global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetTimestamps() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.GetStartRequestInformation() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// UpdatePriority takes no arguments and reports nothing but the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession.UpdatePriority() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
