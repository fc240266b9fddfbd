using NorveVia.Kis.UI.Settings.ViewModel.Interface;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Theme;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    public class UiThemeModeTypeExtensionsTests
    {
        [Theory]
        [InlineData(UiThemeModeType.OS, UiThemeModeType.OS)]
        [InlineData(UiThemeModeType.Custom, UiThemeModeType.OS)]
        [InlineData(UiThemeModeType.Light, UiThemeModeType.Light)]
        [InlineData(UiThemeModeType.Dark, UiThemeModeType.Dark)]
        public void ThemeModeRoundTripsThroughTheThemeName(UiThemeModeType mode, UiThemeModeType back)
        {
            Assert.Equal(back, mode.Cast().Cast());
        }

        [Fact]
        public void TheDefaultThemeNameHasNoMode()
        {
            Assert.Throws<UnexpectedValueException>(() => ThemeName.Default.Cast());
        }
    }
}
