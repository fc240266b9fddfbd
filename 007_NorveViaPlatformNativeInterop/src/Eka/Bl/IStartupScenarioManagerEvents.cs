/*
 * Event sink told when a startup scenario ends, with its type, whether it succeeded, and two
 * CheckInfo values for finish and start.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xa568833a)]
    public interface IStartupScenarioManagerEvents : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// The isSucceeded argument also crosses as a one-byte bool, like the return value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool OnStartupScenarioFinished(ActivationScenarioType scenarioType, [MarshalAs(UnmanagedType.U1)] bool isSucceeded, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo finishInfo, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo startInfo);
    }
}
