/*
 * Adapts a native task type object to ITaskType through BaseProxy. Each explicit member throws the
 * exception NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    internal class TaskTypeProxy : BaseProxy, ITaskType
    {
        internal unsafe TaskTypeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// GetTypeInfo returns no TaskTypeInfo.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskTypeInfo global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType.GetTypeInfo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The level is not applied and the settings EkaStruct is not touched.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType.AdjustSettingsToLevel(uint @level, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// configuration is passed by ref, so after the throw the caller's TaskConfiguration keeps
        /// its previous contents.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskType.GetFactoryConfiguration(ref global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskConfiguration @configuration) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
