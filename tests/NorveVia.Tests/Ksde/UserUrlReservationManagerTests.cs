extern alias ksde;

using System;
using ksde::NorveVia.Ksde.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    public class UserUrlReservationManagerTests
    {
        private sealed class NativeGuard : IUserUrlReservationGuard
        {
            public int Disposed;
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() => Disposed++;
        }

        private sealed class NativeManager : IUserUrlReservationManager
        {
            public readonly NativeGuard Guard = new();
            public string ReservedUrl;
            public int Disposed;
            public IUserUrlReservationGuard ReserveUrl(string url) { ReservedUrl = url; return Guard; }
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() => Disposed++;
        }

        [Fact]
        public void ReservedUrlIsReleasedWithItsGuardAndTheManagerWithTheWrapper()
        {
            var native = new NativeManager();
            var manager = new UserUrlReservationManager(native);

            var guard = manager.ReserveUrl("http://localhost:8080/");
            Assert.Equal("http://localhost:8080/", native.ReservedUrl);
            Assert.Equal(0, native.Guard.Disposed);

            guard.Dispose();
            Assert.Equal(1, native.Guard.Disposed);
            Assert.Equal(0, native.Disposed);

            manager.Dispose();
            Assert.Equal(1, native.Disposed);
        }
    }
}
