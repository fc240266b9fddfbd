/*
 * Exposes a native object as IStartupScenarioStateManager through BaseProxy. Its five members
 * create a scenario holder, query completion and activity, read the last known scenario and report
 * WasActivationFromTestStarted. All five throw the exception from NativeObjectCall.Absent().
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class StartupScenarioStateManagerProxy : Details.BaseProxy, IStartupScenarioStateManager
    {
        unsafe internal StartupScenarioStateManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateManager.CreateScenarioHolder(global::NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType @scenarioType, out global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateHolder @holder) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The throw comes before any write, so the caller's isCompleted keeps whatever value it
        /// had before the call. The same holds for isActive in the next member.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateManager.IsScenarioCompleted(ref bool @isCompleted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateManager.IsScenarioActive(ref bool @isActive) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// scenarioType likewise stays as the caller set it, because the exception ends the call
        /// first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateManager.GetLastKnownScenario(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.ActivationScenarioType @scenarioType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IStartupScenarioStateManager.WasActivationFromTestStarted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
