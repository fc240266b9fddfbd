using System;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// 054's native result conversion, which the generated proxies call on every result: success
    /// only for zero, "not found" as a plain false, an invalid argument and other failures thrown,
    /// a partly successful import handed back as a failure, and the network facility recognised.
    /// </summary>
    public class ResultConverterTests
    {
        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        [InlineData(unchecked((int)0x8000004C), false)]
        public void OnlyZeroIsTrueAndNotFoundIsFalse(int result, bool expected)
        {
            Assert.Equal(expected, ResultConverter.ConvertResultToBool(result));
        }

        [Fact]
        public void InvalidArgumentThrowsArgumentException()
        {
            Assert.Throws<ArgumentException>(() => ResultConverter.ConvertResultToBool(unchecked((int)0x80000046)));
        }

        [Theory]
        [InlineData(unchecked((int)0x80000040), "Eka error 0x80000040: eUnexpected.")]
        [InlineData(unchecked((int)0x80000063), "Eka error 0x80000063: Service in pending shutdown.")]
        public void OtherFailuresThrowWithTheirCodeAndName(int result, string message)
        {
            var error = Assert.Throws<Exception>(() => ResultConverter.ConvertResultToBool(result));
            Assert.Equal(message, error.Message);
        }

        [Fact]
        public void PartlySuccessfulImportIsHandedBackAsFailure()
        {
            Assert.Equal((int)ResultCode.eFail, ResultConverter.ConvertEnumToResult(ResultCode.eImportPartiallySucceded));
            Assert.Equal((int)ResultCode.eUnexpected, ResultConverter.ConvertEnumToResult(ResultCode.eUnexpected));
        }

        [Theory]
        [InlineData(unchecked((int)0xA0010005), true)]
        [InlineData(unchecked((int)0x80000040), false)]
        public void NetworkProblemsAreTheNetworkFacilitys(int result, bool expected)
        {
            Assert.Equal(expected, ResultConverter.IsNetworkProblem(result));
        }
    }
}
