using System.Reflection;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's licence activation scenario: a cancel that comes before the chat attaches keeps the
    /// chat from attaching, and the native scenario is cancelled once however often it is asked.
    /// </summary>
    public class LicenseActivationContextTests
    {
        public class Cancellable : DispatchProxy
        {
            public int Cancels;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Cancels++;
                return ResultCode.sOk;
            }
        }

        [Fact]
        public void AnEarlyCancelKeepsTheObserverOutAndCancelsOnce()
        {
            var cancellable = DispatchProxy.Create<ICancellable, Cancellable>();
            var context = new LicenseActivationContext(new ActivationStateChangedCallback(), cancellable);
            Assert.True(context.IsReadyToAttachObserver);

            context.CancelScenario();
            context.CancelScenario();

            Assert.False(context.IsReadyToAttachObserver);
            Assert.True(context.IsScenarioStarted);
            Assert.Equal(1, ((Cancellable)(object)cancellable).Cancels);
        }
    }
}
