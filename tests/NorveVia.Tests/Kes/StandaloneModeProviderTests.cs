using System;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The product's standalone mode read from the native provider: no bit means centrally
    /// managed, any of the seven known bits means standalone, and a bit above them is refused.
    /// </summary>
    public class StandaloneModeProviderTests
    {
        [Theory]
        [InlineData(0u, StandaloneMode.None, false)]
        [InlineData(0x42u, StandaloneMode.Mdr | StandaloneMode.Mxdr, true)]
        public void KnownBitsAreTakenAsTheMode(uint mode, StandaloneMode expected, bool standalone)
        {
            var provider = new StandaloneModeProvider(new Mode(mode));
            Assert.Equal(expected, provider.StandaloneMode);
            Assert.Equal(standalone, provider.IsStandalone);
        }

        [Fact]
        public void AnUnknownBitIsRefused()
        {
            Assert.Throws<UnexpectedValueException>(() => new StandaloneModeProvider(new Mode(0x80u)));
        }

        private sealed class Mode : IStandaloneModeProvider
        {
            private readonly uint _mode;

            public Mode(uint mode) => _mode = mode;

            public uint GetMode() => _mode;

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }
    }
}
