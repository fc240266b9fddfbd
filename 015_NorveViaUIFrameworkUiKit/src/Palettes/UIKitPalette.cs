/*
 * Lists the named palette colors as one enum with no explicit values, so each member's number is
 * its position counting from zero. Members are grouped by name prefix, and each group's prefix
 * matches a member of UIKitPaletteScope; Transparent stands alone ahead of the groups.
 */
namespace NorveVia.UI.Framework.UiKit.Palettes
{
    /// <summary>
    /// UIKit palette
    /// </summary>
    public enum UIKitPalette
    {
        /// <summary>
        /// First member, so its value is 0 and it is also default(UIKitPalette); a field of this
        /// type that is never assigned reads as Transparent.
        /// </summary>
        Transparent,

        /// <summary>
        /// The Background group takes 1 through 15: BackgroundElevation is 1 and
        /// BackgroundSecondaryInvert is 15. Adding a member anywhere before the end renumbers every
        /// later member, so any numeric value that was stored or compared would then name a
        /// different member.
        /// </summary>
        BackgroundElevation, BackgroundElevationInvert, BackgroundIslandElevation, BackgroundIslandElevationInvert,
        BackgroundIslandInner, BackgroundIslandInnerInvert, BackgroundIslandPrimary, BackgroundIslandPrimaryInvert,
        BackgroundIslandSecondary, BackgroundIslandSecondaryInvert, BackgroundOverlay, BackgroundPrimary,
        BackgroundPrimaryInvert, BackgroundSecondary, BackgroundSecondaryInvert,

        /// <summary>
        /// The ControlsBG group starts at 16; its names pair a color family with a state such as
        /// DefaultFocusLoading, Hover or Pressed.
        /// </summary>
        ControlsBGBase, ControlsBGBaseInvert, ControlsBGEmeraldDefaultFocusLoading, ControlsBGEmeraldHover,
        ControlsBGEmeraldPressed, ControlsBGEmeraldSubtleDefaultFocusLoading, ControlsBGEmeraldSubtleHover,
        ControlsBGEmeraldSubtlePressed, ControlsBGGrayDefaultFocusLoading, ControlsBGGrayHover, ControlsBGGrayPressed,
        ControlsBGGraySlimHover, ControlsBGGraySlimPressed, ControlsBGIslandElevationPressed,
        ControlsBGIslandPrimaryPressed, ControlsBGIslandSecondaryPressed, ControlsBGMarinaDefaultFocusLoading,
        ControlsBGMarinaHover, ControlsBGMarinaPressed, ControlsBGMarinaSubtleDefaultFocusLoading,
        ControlsBGMarinaSubtleHover, ControlsBGMarinaSubtlePressed, ControlsBGRedDefaultFocusLoading,
        ControlsBGRedHover, ControlsBGRedPressed, ControlsBGWhiteDefaultFocusLoading, ControlsBGWhiteHover,
        ControlsBGWhitePressed,

        /// <summary>
        /// In the Elements group, many members come as plain and Invert pairs, as in the groups
        /// that follow.
        /// </summary>
        ElementsLine, ElementsLineDanger, ElementsLineDangerFocus, ElementsLineDangerHover, ElementsLineEmerald,
        ElementsLineInvert, ElementsLineMarina, ElementsSeparator, ElementsSeparatorBold, ElementsSeparatorBoldHover,
        ElementsSeparatorBoldInvert, ElementsSeparatorEmerald, ElementsSeparatorEmeraldInvert, ElementsSeparatorInvert,
        ElementsSeparatorMarina, ElementsSeparatorMarinaInvert, ElementsSeparatorRed, ElementsSeparatorRedInvert,
        ElementsSeparatorYellow, ElementsSeparatorYellowInvert,

        /// <summary>
        /// Several FixedColor members pair a plain name with a White variant rather than an Invert
        /// one.
        /// </summary>
        FixedColorAlternative, FixedColorAlternative2, FixedColorAlternative2White, FixedColorAlternative3,
        FixedColorAlternativeWhite, FixedColorBase, FixedColorBaseIcon, FixedColorBaseIconWhite, FixedColorBaseWhite,
        FixedColorControlGrayHover, FixedColorControlGrayPressed, FixedColorDisabled, FixedColorDisabledWhite,
        FixedColorLine, FixedColorLineWhite, FixedColorOverlay, FixedColorPrimary, FixedColorPrimaryWhite,
        FixedColorSecondary, FixedColorSecondary2, FixedColorSecondary2White, FixedColorSecondaryWhite,
        FixedColorSeparator, FixedColorSeparatorBold, FixedColorSeparatorBoldWhite, FixedColorSeparatorWhite,
        FixedColorSnackbar,

        /// <summary>
        /// Some Subtle members in the Status group have a Transparent20 variant, but
        /// StatusLowSubtle has none.
        /// </summary>
        StatusHigh, StatusHighSubtle, StatusHighSubtleTransparent20, StatusInfo, StatusInfoSubtle,
        StatusInfoSubtleTransparent20, StatusLow, StatusLowSubtle, StatusMedium, StatusMediumSubtle,
        StatusMediumSubtleTransparent20, StatusPositive, StatusPositiveSubtle, StatusPositiveSubtleTransparent20,

        SurfaceColdGrey, SurfaceEmerald, SurfaceGrass, SurfaceMarengo, SurfaceMarina, SurfaceOrange, SurfacePurple,
        SurfaceRed, SurfaceViolet, SurfaceYellow,

        /// <summary>
        /// Every color in the Tags group has an Invert variant.
        /// </summary>
        TagsEmerald, TagsEmeraldInvert, TagsGrass, TagsGrassInvert, TagsMarengo, TagsMarengoInvert, TagsMarina,
        TagsMarinaInvert, TagsNeutral, TagsNeutralInvert, TagsOrange, TagsOrangeInvert, TagsPurple, TagsPurpleInvert,
        TagsRed, TagsRedInvert, TagsViolet, TagsVioletInvert, TagsYellow, TagsYellowInvert,

        TextIconsElementsBase, TextIconsElementsBaseIcon, TextIconsElementsBaseIconInvert, TextIconsElementsBaseInvert,
        TextIconsElementsDisabled, TextIconsElementsDisabledInvert, TextIconsElementsEmerald, TextIconsElementsMarina,
        TextIconsElementsPrimary, TextIconsElementsPrimaryInvert, TextIconsElementsRed, TextIconsElementsSecondary,
        TextIconsElementsSecondaryInvert, TextIconsElementsYellow
    }
}
