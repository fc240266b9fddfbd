/*
 * Manages activation startup scenario state: CreateScenarioHolder yields an
 * IStartupScenarioStateHolder for a type, and separate queries report completion, activity and the
 * last known scenario.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x0971f2ba)]
    public interface IStartupScenarioStateManager : IUnknownInterface, IDisposable
    {
        ResultCode CreateScenarioHolder(ActivationScenarioType scenarioType, out IStartupScenarioStateHolder holder);
        /// <summary>
        /// The answer comes back through the ref argument, while the ResultCode carries the outcome
        /// of the call.
        /// </summary>
        ResultCode IsScenarioCompleted(ref bool isCompleted);
        ResultCode IsScenarioActive(ref bool isActive);
        [return: MarshalAs(UnmanagedType.U1)] bool GetLastKnownScenario(ref ActivationScenarioType scenarioType);
        [return: MarshalAs(UnmanagedType.U1)] bool WasActivationFromTestStarted();
    }
}
