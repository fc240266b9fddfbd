using System;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.VirtualKeyboard.ViewModel;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class VirtualKeyboardStateTests
    {
        [Theory]
        [InlineData(0x04070407L, KeyboardType.German, true)]   // de-DE
        [InlineData(0x0000100CL, KeyboardType.French, true)]   // fr-CH
        [InlineData(0x04110411L, KeyboardType.Japanese, false)]
        [InlineData(0x04090409L, KeyboardType.Unknown, false)] // en-US
        public void LayoutGivesKeyboardTypeAndAltGr(long layout, KeyboardType expectedType, bool expectedAltGr)
        {
            var state = new VirtualKeyboardState { Layout = new IntPtr(layout) };

            Assert.Equal(expectedType, state.KeyboardType);
            Assert.Equal(expectedAltGr, state.IsAltGrPresent);
        }
    }
}
