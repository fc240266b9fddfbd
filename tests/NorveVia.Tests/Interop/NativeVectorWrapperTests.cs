using System;
using NorveVia.Platform.NativeInterop.Details;
using Xunit;

namespace NorveVia.Tests.Interop
{
    public class NativeVectorWrapperTests
    {
        private sealed class NoMemory : IStructHolder
        {
            public unsafe void* GetValue() => null;
            public void Dispose() { }
        }

        [Fact]
        public void Insert_NegativeIndex_IsRejectedBeforeTheNativeVectorIsTouched()
        {
            var vector = new PolicyAttributesVector(new NoMemory());

            Assert.Throws<ArgumentOutOfRangeException>(() => vector.Insert(-1, null));
        }

        [Fact]
        public void AGeneratedListRejectsANegativeInsertIndex()
        {
            var list = new AcceptanceFactInfoList(new NoMemory());

            Assert.Throws<ArgumentOutOfRangeException>(() => list.Insert(-1, null));
        }
    }
}
