using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using Xunit;

namespace NorveVia.Tests.Interop
{
    public class GetAllChildAccountsRequestErrorTests
    {
        private sealed class Holder : IStructHolder
        {
            private IntPtr m_buffer = Marshal.AllocHGlobal(16);

            public Holder(byte firstRepeatByte)
            {
                Marshal.WriteInt64(m_buffer, 0);
                Marshal.WriteInt64(m_buffer, 8, 0);
                Marshal.WriteByte(m_buffer, firstRepeatByte);
            }

            public unsafe void* GetValue() => (void*)m_buffer;

            public void Dispose()
            {
                Marshal.FreeHGlobal(m_buffer);
                m_buffer = IntPtr.Zero;
            }
        }

        [Fact]
        public void ErrorWithoutRepeatFlagHasNoRepeatInfoWhateverTheRecordHolds()
        {
            using var first = new Holder(1);
            using var second = new Holder(0);
            var error = new GetAllChildAccountsRequestError(first);

            Assert.False(error.RepeatInfo.HasValue);
            Assert.True(error.Equals(new GetAllChildAccountsRequestError(second)));
        }
    }
}
