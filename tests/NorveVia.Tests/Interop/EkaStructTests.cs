using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// EkaStruct over memory the test allocates: the views that the generated wrappers build over
    /// nested fields, and the equality and hashing that the wrappers rely on.
    /// </summary>
    public class EkaStructTests
    {
        private sealed class AllocatedHolder : IStructHolder
        {
            private IntPtr m_buffer;

            public AllocatedHolder(int size)
            {
                m_buffer = Marshal.AllocHGlobal(size);
                for (int i = 0; i < size; i++)
                {
                    Marshal.WriteByte(m_buffer, i, 0);
                }
            }

            public IntPtr Buffer => m_buffer;

            public unsafe void* GetValue() => (void*)m_buffer;

            public void Dispose()
            {
                Marshal.FreeHGlobal(m_buffer);
                m_buffer = IntPtr.Zero;
            }
        }

        // Shaped like the generated wrappers: an int field at offset 0, equality by that field.
        [NativeStructInfo(Id = 0x51u)]
        private sealed class Counter : EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
        {
            internal Counter(IStructHolder holder) : base(holder, 0x51u) { }

            internal unsafe Counter(IStructHolder owner, void* pointer) : base(owner, pointer, 0x51u) { }

            public unsafe int Value
            {
                get => *(int*)GetNativeValue();
                set => *(int*)GetNativeValue() = value;
            }

            public override bool Equals(object obj) => obj is Counter other && Value == other.Value;
        }

        [NativeStructInfo(Id = 0x52u)]
        private sealed class Opaque : EkaStruct
        {
            internal Opaque(IStructHolder holder, uint id) : base(holder, id) { }
        }

        [Fact]
        public unsafe void WrapperOverANestedField_ReadsAndWritesTheOwnersMemoryAtThatField()
        {
            using var owner = new AllocatedHolder(16);
            var outer = new Counter(owner);
            var nested = new Counter(owner, (byte*)owner.Buffer + 8);

            nested.Value = 42;

            Assert.Equal((IntPtr)((byte*)owner.Buffer + 8), (IntPtr)nested.NativeValue);
            Assert.Equal(42, Marshal.ReadInt32(owner.Buffer, 8));
            Assert.Equal(0, outer.Value);
        }

        [Fact]
        public void Equality_FieldEqualWrappersHashAlike_AndTheBaseComparesRecordAndStruct()
        {
            using var first = new AllocatedHolder(4);
            using var second = new AllocatedHolder(4);
            var a = new Counter(first) { Value = 7 };
            var b = new Counter(second) { Value = 7 };
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());

            Assert.Equal(new Opaque(first, 0x52u), new Opaque(first, 0x52u));
            Assert.NotEqual(new Opaque(first, 0x52u), new Opaque(second, 0x52u));
            Assert.NotEqual(new Opaque(first, 0x52u), new Opaque(first, 0x53u));
        }

        [Fact]
        public void ShallowCopy_IsAWrapperOfTheSameTypeOverTheSameRecord()
        {
            using var holder = new AllocatedHolder(4);
            var original = new Counter(holder) { Value = 3 };

            var copy = Assert.IsType<Counter>(original.ShallowCopy());
            copy.Value = 9;

            Assert.NotSame(original, copy);
            Assert.Equal(9, original.Value);
        }
    }
}
