/*
 * Holder created by IStartupScenarioStateManager.CreateScenarioHolder for one scenario type;
 * MarkScenarioAsCompleted records completion and returns a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x3a0e23af)]
    public interface IStartupScenarioStateHolder : IUnknownInterface, IDisposable
    {
        ResultCode MarkScenarioAsCompleted();
    }
}
