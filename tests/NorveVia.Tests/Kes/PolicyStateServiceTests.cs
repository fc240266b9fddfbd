using System;
using System.Runtime.CompilerServices;
using System.Threading;
using NorveVia.Kes.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// Whether a management policy is in force: only an active policy counts, a failed read keeps
    /// the last answer, and each native change is read again and announced.
    /// </summary>
    public class PolicyStateServiceTests
    {
        private readonly PolicyStateEventsSubscription _events =
            (PolicyStateEventsSubscription)RuntimeHelpers.GetUninitializedObject(typeof(PolicyStateEventsSubscription));

        [Theory]
        [InlineData(BlCancelPolicyState.EBlPolicyActive, true)]
        [InlineData(BlCancelPolicyState.EBlPolicyActivation, false)]
        public void OnlyAnActivePolicyCounts(BlCancelPolicyState state, bool active)
        {
            Assert.Equal(active, new PolicyStateService(new Provider { State = state }, _events).IsPolicyActive);
        }

        [Fact]
        public void AChangeIsReadAgainAndAnnouncedWhileAFailedReadKeepsTheLastAnswer()
        {
            var provider = new Provider { State = BlCancelPolicyState.EBlPolicyActive };
            var service = new PolicyStateService(provider, _events);
            using var changed = new SemaphoreSlim(0);
            service.PolicyStateChanged += () => changed.Release();

            provider.State = BlCancelPolicyState.EBlPolicyCanceled;
            _events.raise_OnChangeStateEvent(BlCancelPolicyState.EBlPolicyCanceled);
            Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
            Assert.False(service.IsPolicyActive);

            provider.State = BlCancelPolicyState.EBlPolicyActive;
            provider.Result = ResultCode.eFail;
            _events.raise_OnChangeStateEvent(BlCancelPolicyState.EBlPolicyActive);
            Assert.True(changed.Wait(TimeSpan.FromSeconds(10)));
            Assert.False(service.IsPolicyActive);
            GC.KeepAlive(service);
        }

        private sealed class Provider : IPolicyStateProvider
        {
            public BlCancelPolicyState State { get; set; }

            public ResultCode Result { get; set; }

            public ResultCode GetState(ref BlCancelPolicyState state)
            {
                state = State;
                return Result;
            }

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }
    }
}
