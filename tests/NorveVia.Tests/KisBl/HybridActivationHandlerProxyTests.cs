using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// 010's proxy of a reported step: the same time-not-synchronized step reported again (the state
    /// its base step reports, MachineTimeNotSynchronized) is a repeat of the one shown.
    /// </summary>
    public class HybridActivationHandlerProxyTests
    {
        private sealed class Handler : IHybridActivationHandler
        {
            public ActivationContext GetActivationContext() => null;
            public T QueryInterface<T>() => (T)(object)this;
        }

        [Fact]
        public void TheSameTimeNotSynchronizedStepReportedAgainIsARepeat()
        {
            var handler = new Handler();
            var proxy = new HybridActivationHandlerProxy(HybridLicensingState.MachineTimeNotSynchronized, handler);

            Assert.True(proxy.IsRedundant(HybridLicensingState.MachineTimeNotSynchronized, handler));
            Assert.False(proxy.IsRedundant(HybridLicensingState.MachineTimeNotSynchronized, new Handler()));
        }
    }
}
