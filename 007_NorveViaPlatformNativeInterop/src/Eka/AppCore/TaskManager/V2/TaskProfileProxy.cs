/*
 * Wraps a native task profile as ITaskProfile by passing the object and service locator pointers
 * unchanged to BaseProxy. All members are explicit ITaskProfile implementations, reachable only
 * through that interface. Each throws the exception NativeObjectCall.Absent() returns before
 * touching any argument. Because nothing is returned, out parameters are never assigned and ref
 * parameters keep whatever the caller passed in.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    internal class TaskProfileProxy : BaseProxy, ITaskProfile
    {
        internal unsafe TaskProfileProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// No TaskProfileDescriptor is built; the descriptor call fails at once.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskProfileDescriptor global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetDescriptor() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Both update variants throw synchronously instead of returning an
        /// IAsyncOperationController. No asynchronous work starts and this code never invokes the
        /// modifier.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.UpdateConfigurationAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, uint @options, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifier @modifier) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The customization request also throws at call time, so a caller waiting for a controller
        /// never receives one.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.RequestTaskSettingsCustomizationAsync(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The PragueAdHoc update differs only in its modifier type, and options is not read.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.UpdateConfigurationAsync_PragueAdHoc(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Common.RequestInitiator @initiator, uint @options, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskConfigurationModifierPragueAdHoc @modifier) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The exception leaves before any out value is written, so this method never assigns
        /// configuration or revision.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetConfiguration(uint @options, out global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfiguration @configuration, out uint @revision, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This works like GetConfiguration but for TaskPoliciedConfiguration, and no revision
        /// number comes back.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetPoliciedConfiguration(uint @options, out global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskPoliciedConfiguration @configuration, out uint @revision, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Here configuration and revision are ref, so after the exception they still hold the
        /// caller's values. For example, a revision of 7 remains 7.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetConfiguration_PragueAdHoc(ref global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.PragueStructureWrapper @configuration, ref uint @revision, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.RequestInformation @requestInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The settings EkaStruct is neither read nor modified before the throw, whatever the
        /// level.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.AdjustSettingsToLevel(uint @level, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No factory TaskConfiguration is produced for any options value.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfiguration global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetFactoryConfiguration(uint @options) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// GetPlannedStartTime does not fall back to DateTime.MinValue or any other default; it
        /// throws.
        /// </summary>
        global::System.DateTime global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetPlannedStartTime() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// CreateTaskSession yields no ResultCode and no session. Neither creationDisposition nor
        /// stateEvents is used.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.CreateTaskSession(global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.SessionCreationDisposition @creationDisposition, global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskStateEvents @stateEvents, out global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession @session) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The activeSessionAccessor out value is never written.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetActiveTaskSessionAccessor(out global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskSession @activeSessionAccessor) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Property lookup throws for every name, including null or empty ones.
        /// </summary>
        string global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskProfile.GetProperty(string @name) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
