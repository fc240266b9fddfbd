using System;
using NorveVia.UI.Framework.UiKit.Fonts;
using NorveVia.UI.Framework.UiKit.Palettes;
using Xunit;
using B2BFonts = NorveVia.UI.Framework.UiKit.B2B.Fonts;
using B2BPalette = NorveVia.UI.Framework.UiKit.B2B.Palette;
using B2CPalette = NorveVia.UI.Framework.UiKit.B2C.Palette;

namespace NorveVia.Tests.UiKit
{
    public class PaletteAndFontMapTests
    {
        /// <summary>
        /// A palette key is the colour's name split by scope and words: without '_' and '-' it reads as the member name.
        /// </summary>
        private static string Unsplit(string resourceKey) => resourceKey.Replace("_", string.Empty).Replace("-", string.Empty);

        [Fact]
        public void PositionalPaletteMapGivesEachColourItsOwnKeyAndScope()
        {
            foreach (UIKitPalette color in Enum.GetValues(typeof(UIKitPalette)))
            {
                var metadata = UIKitPaletteMetadataMap.Get(color);
                Assert.Equal(color.ToString(), Unsplit(metadata.ResourceKey));
                if (color != UIKitPalette.Transparent)
                {
                    Assert.StartsWith(metadata.Scope.ToString(), color.ToString());
                }
            }

            Assert.Throws<IndexOutOfRangeException>(() => UIKitPaletteMetadataMap.Get((UIKitPalette)int.MaxValue));
        }

        [Fact]
        public void FontMapResolvesStylesByPositionAndBrushesThroughTheirTextColour()
        {
            Assert.Equal("UiKitTextStyleHeader1", UIKitFontMetadataMap.Map(UIKitFontStyle.Header1));
            foreach (UIKitFontStyle style in Enum.GetValues(typeof(UIKitFontStyle)))
            {
                Assert.Equal("UiKitTextStyle" + style, UIKitFontMetadataMap.Map(style));
            }

            foreach (UIKitFontBrush brush in Enum.GetValues(typeof(UIKitFontBrush)))
            {
                Assert.Equal("TextIconsElements" + brush, UIKitFontMetadataMap.MapToPalette(brush).ToString());
            }
        }

        [Fact]
        public void B2BTablesMapEveryColourAndEveryTextBrush()
        {
            foreach (B2BPalette.UIKitPaletteStorage.UIKitPalette color in Enum.GetValues(typeof(B2BPalette.UIKitPaletteStorage.UIKitPalette)))
            {
                Assert.Equal(color.ToString(), Unsplit(B2BPalette.UIKitPaletteStorage.Map(color)));
            }

            Assert.Equal("Text-Icons-Elements_Red", B2BFonts.UIKitFontStorage.Map(B2BFonts.UIKitFontStorage.UIKitFontBrush.Red));
            foreach (B2BFonts.UIKitFontStorage.UIKitFontBrush brush in Enum.GetValues(typeof(B2BFonts.UIKitFontStorage.UIKitFontBrush)))
            {
                Assert.Equal("TextIconsElements" + brush, Unsplit(B2BFonts.UIKitFontStorage.Map(brush)));
            }

            Assert.Equal("UiKitTextStyleSubheader", B2BFonts.UIKitFontStorage.Map(B2BFonts.UIKitFontStorage.UIKitFontStyle.Subheader));
            Assert.Throws<ArgumentException>(() => B2BFonts.UIKitFontStorage.Map((B2BFonts.UIKitFontStorage.UIKitFontBrush)99));
        }

        [Fact]
        public void B2BRegistrarFilesEveryColourOnceWithItsScope()
        {
            B2BPalette.UIKitPaletteMetadataRegistrar.RegisterMetadata();
            // A second call is skipped: registering a colour twice would throw.
            B2BPalette.UIKitPaletteMetadataRegistrar.RegisterMetadata();

            foreach (B2BPalette.UIKitPalette color in Enum.GetValues(typeof(B2BPalette.UIKitPalette)))
            {
                var metadata = UIKitPaletteMetadataStorage.Get(color);
                Assert.Equal(color.ToString(), Unsplit(metadata.ResourceKey));
                Assert.IsType<B2BPalette.UIKitPaletteScope>(metadata.Scope);
            }

            Assert.Equal("Text-Icons-Elements_Marina", B2BFonts.UIKitFontMetadataProvider.Map(B2BFonts.UIKitFontBrush.Marina));
            Assert.Equal("UiKitTextStyleButton", B2BFonts.UIKitFontMetadataProvider.Map(B2BFonts.UIKitFontStyle.Button));
            Assert.Throws<InvalidOperationException>(() => UIKitPaletteMetadataStorage.Register(B2BPalette.UIKitPalette.BackgroundOverlay, B2BPalette.UIKitPaletteScope.Background, "Background_Overlay"));
            Assert.Throws<InvalidOperationException>(() => UIKitPaletteMetadataStorage.Get((B2BPalette.UIKitPalette)999));
        }

        [Fact]
        public void B2CTableMapsEveryColourAndRefusesUnknownOnes()
        {
            foreach (B2CPalette.UiKitPaletteStorage.UiKitPalette color in Enum.GetValues(typeof(B2CPalette.UiKitPaletteStorage.UiKitPalette)))
            {
                Assert.Equal(color.ToString(), Unsplit(B2CPalette.UiKitPaletteStorage.Map(color)));
            }

            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => B2CPalette.UiKitPaletteStorage.Map((B2CPalette.UiKitPaletteStorage.UiKitPalette)999));
        }
    }
}
