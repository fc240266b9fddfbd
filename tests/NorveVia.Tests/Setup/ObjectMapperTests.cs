using System;
using NorveVia.Setup.UI.InteropLayer;
using Raw = NorveVia.Setup.UI.InteropLayer.Settings;
using Ui = NorveVia.Setup.UI.Settings;
using Xunit;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// 048's settings mapper, as the backend support uses it: the installer's raw settings structs
    /// (fields) to the UI's settings classes (properties) and back, member by member by name.
    /// </summary>
    public class ObjectMapperTests
    {
        [Fact]
        public void SettingsSurviveTheTripToTheRawStructAndBack()
        {
            var mapper = new ObjectMapper();
            var settings = new Ui.InstallConfirmCancelSettings
            {
                IsInstallTooLong = true,
                IsWrongTypeOrLoc = true,
                IsUserChangedHisMind = true
            };

            var raw = mapper.Map<Ui.InstallConfirmCancelSettings, Raw.InstallConfirmCancelSettings>(settings);
            var back = mapper.Map<Raw.InstallConfirmCancelSettings, Ui.InstallConfirmCancelSettings>(raw);

            Assert.True(raw.IsInstallTooLong && raw.IsWrongTypeOrLoc && raw.IsUserChangedHisMind);
            Assert.False(raw.IsWillInstallLater || raw.IsRunnedByMistake);
            Assert.NotSame(settings, back);
            Assert.True(back.IsInstallTooLong && back.IsWrongTypeOrLoc && back.IsUserChangedHisMind);
            Assert.False(back.IsWillInstallLater || back.IsRunnedByMistake);
        }

        [Fact]
        public void NullSourceIsRefused()
        {
            Assert.Throws<ArgumentNullException>(
                () => new ObjectMapper().Map<Ui.EulaSettings, Raw.EulaSettings>(null));
        }

        [Fact]
        public void SourceMemberWithoutDestinationMemberCannotBeMapped()
        {
            // The cancel survey's flags have no place in the EULA struct.
            Assert.Throws<ArgumentException>(
                () => new ObjectMapper().Map<Ui.InstallConfirmCancelSettings, Raw.EulaSettings>(new Ui.InstallConfirmCancelSettings()));
        }
    }
}
