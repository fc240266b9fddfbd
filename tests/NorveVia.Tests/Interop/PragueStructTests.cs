using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// The generated Prague structs over memory the test allocates.
    /// </summary>
    public unsafe class PragueStructTests
    {
        private sealed class MemoryHolder : IStructHolder
        {
            public void* Value;
            public void* GetValue() => Value;
            public void Dispose() { }
        }

        [Fact]
        public void Field_IsReadAndWrittenAtItsOffset()
        {
            var memory = (byte*)NativeMemory.AllocZeroed(0x28);
            try
            {
                var info = new AdditionalObjInfo(new MemoryHolder { Value = memory });

                info.ObjectType = 0xA1B2C3D4u;
                Assert.Equal(0xA1B2C3D4u, *(uint*)(memory + 0x10));

                *(uint*)(memory + 0x10) = 9u;
                Assert.Equal(9u, info.ObjectType);
            }
            finally
            {
                NativeMemory.Free(memory);
            }
        }

        [Fact]
        public void NewThreatScript_AsksForItsOwnRecord()
        {
            // Without the native product the record cannot be made; the refusal names the struct asked for.
            var refusal = Assert.Throws<System.NotSupportedException>(() => new AVZCustomScriptThreat());

            Assert.Contains("0x9C630400", refusal.Message);
        }

        [Fact]
        public void NewIpMask_AsksForTheMaskRecord()
        {
            var refusal = Assert.Throws<System.NotSupportedException>(() => new IpMask());

            Assert.Contains("0x0000A200", refusal.Message);
        }

        [Fact]
        public void FirewallAddressMask_IsReadInPlace()
        {
            var memory = (byte*)NativeMemory.AllocZeroed(0x88);
            try
            {
                memory[0x30 + 80] = 24;

                Assert.Equal(24, new FwAddress(new MemoryHolder { Value = memory }).IP.Mask);
            }
            finally
            {
                NativeMemory.Free(memory);
            }
        }
    }
}
