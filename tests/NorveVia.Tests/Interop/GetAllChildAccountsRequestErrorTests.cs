using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using Xunit;

namespace NorveVia.Tests.Interop
{
    public class GetAllChildAccountsRequestErrorTests
    {
        [Fact]
        public void ErrorWithoutRepeatFlagHasNoRepeatInfoWhateverTheRecordHolds()
        {
            using var first = new ZeroedStructHolder(16);
            using var second = new ZeroedStructHolder(16);
            Marshal.WriteByte(first.Address, 1);
            var error = new GetAllChildAccountsRequestError(first);

            Assert.False(error.RepeatInfo.HasValue);
            Assert.True(error.Equals(new GetAllChildAccountsRequestError(second)));
        }
    }
}
