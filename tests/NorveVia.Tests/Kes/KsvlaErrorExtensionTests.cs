using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The KSVLA session's answer to an admin credentials request as the settings page shows it: an
    /// unreachable server, a wrong password and success are told apart; any other code is unknown.
    /// </summary>
    public class KsvlaErrorExtensionTests
    {
        [Theory]
        [InlineData(ResultCode.sOk, KsvlaError.Ok)]
        [InlineData(ResultCode.KsvlaForceBackupImpossible, KsvlaError.ServerUnavailable)]
        [InlineData(ResultCode.KsvlaIncorrectPrefix, KsvlaError.WrongPassword)]
        [InlineData(ResultCode.eFail, KsvlaError.Unknown)]
        public void SessionResultIsMappedToItsError(ResultCode code, KsvlaError expected)
        {
            Assert.Equal(expected, code.ToKsvlaError());
        }
    }
}
