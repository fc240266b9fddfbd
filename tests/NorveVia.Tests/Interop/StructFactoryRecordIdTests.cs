using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// 054's struct factory: the wrapper it builds for a record id carries that id (SerId), the
    /// id its copies, casts and comparisons go by.
    /// </summary>
    public class StructFactoryRecordIdTests
    {
        private sealed class AllocatedHolder : IStructHolder
        {
            private IntPtr m_buffer = Marshal.AllocHGlobal(256);

            public unsafe void* GetValue() => (void*)m_buffer;

            public void Dispose()
            {
                Marshal.FreeHGlobal(m_buffer);
                m_buffer = IntPtr.Zero;
            }
        }

        [Theory]
        [InlineData(1014144344u, typeof(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem))]
        [InlineData(3122759451u, typeof(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.RepeatableItem))]
        public unsafe void TheIpmItemWrappersCarryTheIdTheyAreBuiltFor(uint id, Type wrapper)
        {
            using var holder = new AllocatedHolder();
            EkaStruct result = null;

            Assert.True(ContructFactory.CreateStructObject(holder, holder.GetValue(), id, ref result));
            Assert.IsType(wrapper, result);
            Assert.Equal(id, result.SerId);
        }
    }
}
