using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// The holders that tie a managed wrapper to native memory, over memory the test allocates.
    /// </summary>
    public unsafe class StructHolderTests
    {
        /// <summary>Owner whose address the test can move, as a vector item's does.</summary>
        private sealed class MovableHolder : IStructHolder
        {
            public void* Value;
            public void* GetValue() => Value;
            public void Dispose() { }
        }

        [Fact]
        public void FieldReference_ReadsAndWritesTheFieldThroughItsOwner()
        {
            var first = (byte*)NativeMemory.AllocZeroed(16);
            var second = (byte*)NativeMemory.AllocZeroed(16);
            try
            {
                var owner = new MovableHolder { Value = first };
                var field = new StructHolderFieldReference(owner, first + 8);

                *(int*)field.GetValue() = 42;
                Assert.Equal(42, *(int*)(first + 8));

                owner.Value = second;
                *(int*)(second + 8) = 7;
                Assert.Equal(7, *(int*)field.GetValue());
            }
            finally
            {
                NativeMemory.Free(first);
                NativeMemory.Free(second);
            }
        }

        private sealed class CountStruct : PelnelixStruct
        {
            public CountStruct(IStructHolder owner, void* pointer) : base(owner, pointer, 1u) { }
            public int Count { get => *(int*)GetNativeValue(); set => *(int*)GetNativeValue() = value; }
        }

        [Fact]
        public void PelnelixStruct_OverAFieldAndItsShallowCopy_ShareTheNativeStruct()
        {
            var block = (byte*)NativeMemory.AllocZeroed(16);
            try
            {
                var owner = new MovableHolder { Value = block };
                var wrapper = new CountStruct(owner, block + 4);
                var copy = (CountStruct)wrapper.ShallowCopy();

                copy.Count = 9;
                Assert.Equal(9, wrapper.Count);
                Assert.Equal(9, *(int*)(block + 4));
            }
            finally
            {
                NativeMemory.Free(block);
            }
        }

        private sealed class NegatingPolicy : IRemotingErrorPolicy
        {
            public int ProcessEkaError(int result) => -result;
            public int ProcessPragueError(int result) => -result - 1;
        }

        [Fact]
        public void RemotingErrorPolicy_HandsResultsToTheSetPolicy()
        {
            Assert.Equal(5, RemotingErrorPolicy.ProcessEkaError(5));
            RemotingErrorPolicy.Policy = new NegatingPolicy();
            try
            {
                Assert.Equal(-5, RemotingErrorPolicy.ProcessEkaError(5));
                Assert.Equal(-6, RemotingErrorPolicy.ProcessPragueError(5));
            }
            finally
            {
                RemotingErrorPolicy.Policy = null;
            }
        }
    }
}
