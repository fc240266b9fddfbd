/*
 * Presents a native task manager object as ITaskManager by handing the object and service locator
 * pointers, unchanged, to BaseProxy. Every ITaskManager member is implemented explicitly, so it
 * can be reached only through an ITaskManager reference. Each body is a throw expression that
 * raises the exception NativeObjectCall.Absent() returns. No member reads its arguments, so null
 * or empty names, types and initiators end the same way.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    internal class TaskManagerProxy : BaseProxy, ITaskManager
    {
        internal unsafe TaskManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Activate and Deactivate return no bool. The throw happens before any result exists, so
        /// callers see an exception rather than false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.Activate() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.Deactivate() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither list-returning member yields a list, not even an empty one. The caller gets the
        /// exception instead of a collection to enumerate.
        /// </summary>
        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.GetTaskTypes() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The type string is not looked up or checked before the throw, so an unknown or null type
        /// fails the same way as a valid one.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.GetTaskType(string @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::System.Collections.Generic.IList<string> global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.GetTaskNames(string @type) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.GetTaskProfile(string @name) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither creationFlags nor initiator is read, because the throw happens before any
        /// argument is used.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.CreateTaskProfile(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, string @name, string @type, uint @creationFlags) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Cloning takes the same path. Neither profile name is checked, so a missing
        /// existingProfileName is not reported apart from any other call.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.CloneTaskProfile_KisAdHoc(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, string @newProfileName, string @existingProfileName, uint @creationFlags) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.DeleteTaskProfile(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, string @name) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// GetTaskPolicy returns no TaskPolicy value, not even a default one, and ignores
        /// requestInformation.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskPolicy global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.GetTaskPolicy(string @taskType, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The policy setters and removers report failure only through the thrown exception, never
        /// through a false return.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.SetTaskPolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, string @taskType, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskPolicy @policy) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.RemoveTaskPolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, string @taskType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Enable and Disable take only an initiator and, like the rest, throw before reading it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.EnableTaskPolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager.DisableTaskPolicy(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
