using System;
using System.Runtime.CompilerServices;
using NorveVia.Kes.UI.Shell.Services.Licensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// 049's product state: the state read at start when the read succeeds (else Unknown), then
    /// each native change taken and announced.
    /// </summary>
    public class ProductStateProviderTests
    {
        private readonly ProductStateEventsSubscription _events =
            (ProductStateEventsSubscription)RuntimeHelpers.GetUninitializedObject(typeof(ProductStateEventsSubscription));

        [Theory]
        [InlineData(ResultCode.sOk, State.Broken)]
        [InlineData(ResultCode.eFail, State.Unknown)]
        public void StartStateIsTakenOnlyFromASuccessfulRead(ResultCode result, State expected)
        {
            Assert.Equal(expected, new ProductStateProvider(new Provider(result, State.Broken), _events).ProductState);
        }

        [Fact]
        public void ANativeChangeIsTakenAndAnnounced()
        {
            var provider = new ProductStateProvider(new Provider(ResultCode.sOk, State.Broken), _events);
            var raised = 0;
            provider.StateChanged += () => raised++;

            _events.raise_OnStateChangedEvent(State.LicensePureKsvla, default(Icon));

            Assert.Equal(State.LicensePureKsvla, provider.ProductState);
            Assert.Equal(1, raised);
        }

        private sealed class Provider : NorveVia.Platform.NativeInterop.Eka.Product.Facade.IProductStateProvider
        {
            private readonly ResultCode _result;
            private readonly State _state;

            public Provider(ResultCode result, State state)
            {
                _result = result;
                _state = state;
            }

            public ResultCode GetState(ref State state)
            {
                state = _state;
                return _result;
            }

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }
    }
}
