using System;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using Xunit;

namespace NorveVia.Tests.Kes
{
    public class KesLicensingHelperTests
    {
        [Fact]
        public void ActivationCodeKeepsTheFirstCharacterOfEachGroup()
        {
            Assert.Equal("AXXXX-BXXXX-CXXXX-DXXXX", KesLicensingHelper.MaskActivationCode("A1234-B1234-C1234-D1234"));
            Assert.ThrowsAny<ArgumentException>(() => KesLicensingHelper.MaskActivationCode("A1234-B1234"));
        }

        [Fact]
        public void ActivationErrorMissingFromTheRecoverableSwitchIsFatal()
        {
            var notInSwitch = (ResultCode)SdkResultCodesT.ERR_KLIC_SVC_PRIMARYKEY_CANT_BE_REMOVED_DUE_UPDATERS;

            Assert.Equal(new[] { notInSwitch }, KesLicensingHelper.GetFatalActivationErrors());
            Assert.Empty(KesLicensingHelper.GetFatalSystemActivationErrors());
            Assert.DoesNotContain(notInSwitch, KesLicensingHelper.GetRecoverableActivationErrors());
            Assert.True(KesLicensingHelper.IsFatalError(ResultCode.sOk));
        }

        [Fact]
        public void KeyFileIsReadWholeAndAMissingOneIsRefused()
        {
            var path = System.IO.Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
                Assert.Equal(new byte[] { 1, 2, 3 }, KesLicensingHelper.ReadKeyFile(path));
            }
            finally
            {
                System.IO.File.Delete(path);
            }

            Assert.ThrowsAny<ArgumentException>(() => KesLicensingHelper.ReadKeyFile(path));
        }
    }
}
