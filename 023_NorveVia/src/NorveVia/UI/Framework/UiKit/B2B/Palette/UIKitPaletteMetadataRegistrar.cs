/*
 * Fills UIKitPaletteMetadataStorage with one entry per palette color, pairing each UIKitPalette
 * value with a UIKitPaletteScope and a string key, through 149 Register calls made by
 * RegisterMetadata. A static int flag is swapped with Interlocked.CompareExchange so that only the
 * first call runs the list. Callers may therefore invoke RegisterMetadata many times or from
 * several threads. The calls are grouped by scope in this order: Background, ControlsBG, Elements,
 * FixedColor, Status, Surface, Tags and TextIconsElements, followed by one Transparent entry under
 * UIKitUnset.
 */
using System.Threading;
using NorveVia.UI.Framework.UiKit.Palettes;

namespace NorveVia.UI.Framework.UiKit.B2B.Palette;

/// <summary>
/// Static holder with no instance state. The class is internal, so only code in the same assembly
/// can trigger registration. All of its work happens inside RegisterMetadata, guarded by the single
/// flag below.
/// </summary>
internal static class UIKitPaletteMetadataRegistrar
{
	/// <summary>
	/// Registration flag: 0 means the list has not been claimed yet, and 1 means a caller has
	/// claimed it. Nothing in this class ever resets it to 0, so the list runs at most once per
	/// process. It is an int because Interlocked.CompareExchange swaps it atomically as a whole
	/// value.
	/// </summary>
	private static int _isRegistered;

	/// <summary>
	/// Entry point that can be called any number of times. Only the first call has an effect, and
	/// every later call returns without touching the storage.
	/// </summary>
	internal static void RegisterMetadata()
	{
		// CompareExchange stores 1 only if the field still holds 0, and it returns the value it
		// found. For example, two threads arrive together: one sees 0 and runs the list, and the
		// other sees 1 and skips it. The flag is set before the first Register call. A caller that
		// loses the race therefore returns at once, without waiting for the list to finish. If a
		// Register call throws, the flag stays 1 and later calls do not retry.
		if (Interlocked.CompareExchange(ref _isRegistered, 1, 0) == 0)
		{
			// Each key is built as a scope prefix, an underscore, and then the color name with
			// hyphens between its parts. For example, BackgroundIslandElevationInvert becomes
			// "Background_Island-Elevation-Invert". The Background group has 15 entries, sorted by
			// enum member name, and most colors come as a plain and an -Invert pair.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundElevation,                      UIKitPaletteScope.Background, "Background_Elevation");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundElevationInvert,                UIKitPaletteScope.Background, "Background_Elevation-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandElevation,                UIKitPaletteScope.Background, "Background_Island-Elevation");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandElevationInvert,          UIKitPaletteScope.Background, "Background_Island-Elevation-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandInner,                    UIKitPaletteScope.Background, "Background_Island-Inner");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandInnerInvert,              UIKitPaletteScope.Background, "Background_Island-Inner-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandPrimary,                  UIKitPaletteScope.Background, "Background_Island-Primary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandPrimaryInvert,            UIKitPaletteScope.Background, "Background_Island-Primary-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandSecondary,                UIKitPaletteScope.Background, "Background_Island-Secondary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundIslandSecondaryInvert,          UIKitPaletteScope.Background, "Background_Island-Secondary-Invert");
			// Overlay is the one Background color in this list without an -Invert partner. Any
			// lookup for an inverted overlay has no entry here to match.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundOverlay,                        UIKitPaletteScope.Background, "Background_Overlay");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundPrimary,                        UIKitPaletteScope.Background, "Background_Primary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundPrimaryInvert,                  UIKitPaletteScope.Background, "Background_Primary-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundSecondary,                      UIKitPaletteScope.Background, "Background_Secondary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.BackgroundSecondaryInvert,                UIKitPaletteScope.Background, "Background_Secondary-Invert");
			// The ControlsBG group runs to the White entries and holds 28 keys. Each button color
			// (Emerald, Gray, Marina, Red, White) has a Default-Focus-Loading key, and that one
			// key covers three named states, followed by Hover and Pressed keys.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGBase,                           UIKitPaletteScope.ControlsBG, "ControlsBG_Base");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGBaseInvert,                     UIKitPaletteScope.ControlsBG, "ControlsBG_Base-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGEmeraldDefaultFocusLoading,     UIKitPaletteScope.ControlsBG, "ControlsBG_Emerald-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGEmeraldHover,                   UIKitPaletteScope.ControlsBG, "ControlsBG_Emerald-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGEmeraldPressed,                 UIKitPaletteScope.ControlsBG, "ControlsBG_Emerald-Pressed");
			// Subtle variants follow the same three-key pattern as the base color. They exist only
			// for Emerald and Marina, so there is no Subtle key for Gray, Red or White.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGEmeraldSubtleDefaultFocusLoading,UIKitPaletteScope.ControlsBG, "ControlsBG_Emerald-Subtle-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGEmeraldSubtleHover,             UIKitPaletteScope.ControlsBG, "ControlsBG_Emerald-Subtle-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGEmeraldSubtlePressed,           UIKitPaletteScope.ControlsBG, "ControlsBG_Emerald-Subtle-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGGrayDefaultFocusLoading,        UIKitPaletteScope.ControlsBG, "ControlsBG_Gray-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGGrayHover,                      UIKitPaletteScope.ControlsBG, "ControlsBG_Gray-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGGrayPressed,                    UIKitPaletteScope.ControlsBG, "ControlsBG_Gray-Pressed");
			// Gray is the only color with Slim variants, and it has only Hover and Pressed. There
			// is no Slim Default-Focus-Loading key.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGGraySlimHover,                  UIKitPaletteScope.ControlsBG, "ControlsBG_Gray-Slim-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGGraySlimPressed,                UIKitPaletteScope.ControlsBG, "ControlsBG_Gray-Slim-Pressed");
			// The Island entries register only a Pressed state, one for each of the three island
			// backgrounds (Elevation, Primary and Secondary) from the Background group.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGIslandElevationPressed,         UIKitPaletteScope.ControlsBG, "ControlsBG_Island-Elevation-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGIslandPrimaryPressed,           UIKitPaletteScope.ControlsBG, "ControlsBG_Island-Primary-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGIslandSecondaryPressed,         UIKitPaletteScope.ControlsBG, "ControlsBG_Island-Secondary-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGMarinaDefaultFocusLoading,      UIKitPaletteScope.ControlsBG, "ControlsBG_Marina-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGMarinaHover,                    UIKitPaletteScope.ControlsBG, "ControlsBG_Marina-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGMarinaPressed,                  UIKitPaletteScope.ControlsBG, "ControlsBG_Marina-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGMarinaSubtleDefaultFocusLoading,UIKitPaletteScope.ControlsBG, "ControlsBG_Marina-Subtle-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGMarinaSubtleHover,              UIKitPaletteScope.ControlsBG, "ControlsBG_Marina-Subtle-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGMarinaSubtlePressed,            UIKitPaletteScope.ControlsBG, "ControlsBG_Marina-Subtle-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGRedDefaultFocusLoading,         UIKitPaletteScope.ControlsBG, "ControlsBG_Red-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGRedHover,                       UIKitPaletteScope.ControlsBG, "ControlsBG_Red-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGRedPressed,                     UIKitPaletteScope.ControlsBG, "ControlsBG_Red-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGWhiteDefaultFocusLoading,       UIKitPaletteScope.ControlsBG, "ControlsBG_White-Default-Focus-Loading");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGWhiteHover,                     UIKitPaletteScope.ControlsBG, "ControlsBG_White-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ControlsBGWhitePressed,                   UIKitPaletteScope.ControlsBG, "ControlsBG_White-Pressed");
			// The Elements group has 20 entries. Its keys do not all hyphenate in the same way, so
			// each string must be copied as written rather than derived from the enum name. For
			// example, ElementsLineEmerald maps to "Elements_Line-Emerald", but
			// ElementsSeparatorEmerald maps to "Elements_SeparatorEmerald" with no hyphen.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLine,                             UIKitPaletteScope.Elements, "Elements_Line");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLineDanger,                       UIKitPaletteScope.Elements, "Elements_Line-Danger");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLineDangerFocus,                  UIKitPaletteScope.Elements, "Elements_Line-Danger-Focus");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLineDangerHover,                  UIKitPaletteScope.Elements, "Elements_Line-Danger-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLineEmerald,                      UIKitPaletteScope.Elements, "Elements_Line-Emerald");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLineInvert,                       UIKitPaletteScope.Elements, "Elements_Line-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsLineMarina,                       UIKitPaletteScope.Elements, "Elements_Line-Marina");
			// The plain separator keeps the hyphen before its suffix, as in
			// "Elements_Separator-Invert". Bold and the color separators are instead glued onto
			// "Separator", as in "Elements_SeparatorBold-Invert".
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparator,                        UIKitPaletteScope.Elements, "Elements_Separator");
			// SeparatorBold is the only separator with a Hover key. Every separator color from
			// Emerald to Yellow comes as a plain and an -Invert pair.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorBold,                    UIKitPaletteScope.Elements, "Elements_SeparatorBold");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorBoldHover,               UIKitPaletteScope.Elements, "Elements_SeparatorBold-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorBoldInvert,              UIKitPaletteScope.Elements, "Elements_SeparatorBold-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorEmerald,                 UIKitPaletteScope.Elements, "Elements_SeparatorEmerald");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorEmeraldInvert,           UIKitPaletteScope.Elements, "Elements_SeparatorEmerald-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorInvert,                  UIKitPaletteScope.Elements, "Elements_Separator-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorMarina,                  UIKitPaletteScope.Elements, "Elements_SeparatorMarina");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorMarinaInvert,            UIKitPaletteScope.Elements, "Elements_SeparatorMarina-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorRed,                     UIKitPaletteScope.Elements, "Elements_SeparatorRed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorRedInvert,               UIKitPaletteScope.Elements, "Elements_SeparatorRed-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorYellow,                  UIKitPaletteScope.Elements, "Elements_SeparatorYellow");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.ElementsSeparatorYellowInvert,            UIKitPaletteScope.Elements, "Elements_SeparatorYellow-Invert");
			// The FixedColor group has 27 entries. Here the white variant is appended with no
			// hyphen, as in "FixedColor_BaseWhite", unlike the "-Invert" suffix used in other
			// groups. Entries are sorted by enum member name, so Alternative2White comes before
			// Alternative3.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorAlternative,                    UIKitPaletteScope.FixedColor, "FixedColor_Alternative");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorAlternative2,                   UIKitPaletteScope.FixedColor, "FixedColor_Alternative2");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorAlternative2White,              UIKitPaletteScope.FixedColor, "FixedColor_Alternative2White");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorAlternative3,                   UIKitPaletteScope.FixedColor, "FixedColor_Alternative3");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorAlternativeWhite,               UIKitPaletteScope.FixedColor, "FixedColor_AlternativeWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorBase,                           UIKitPaletteScope.FixedColor, "FixedColor_Base");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorBaseIcon,                       UIKitPaletteScope.FixedColor, "FixedColor_BaseIcon");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorBaseIconWhite,                  UIKitPaletteScope.FixedColor, "FixedColor_BaseIconWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorBaseWhite,                      UIKitPaletteScope.FixedColor, "FixedColor_BaseWhite");
			// The control states in this group do use hyphens, as in
			// "FixedColor_Control-Gray-Hover". This mirrors the Gray Hover and Pressed keys of
			// ControlsBG, but under a different scope and prefix.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorControlGrayHover,               UIKitPaletteScope.FixedColor, "FixedColor_Control-Gray-Hover");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorControlGrayPressed,             UIKitPaletteScope.FixedColor, "FixedColor_Control-Gray-Pressed");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorDisabled,                       UIKitPaletteScope.FixedColor, "FixedColor_Disabled");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorDisabledWhite,                  UIKitPaletteScope.FixedColor, "FixedColor_DisabledWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorLine,                           UIKitPaletteScope.FixedColor, "FixedColor_Line");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorLineWhite,                      UIKitPaletteScope.FixedColor, "FixedColor_LineWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorOverlay,                        UIKitPaletteScope.FixedColor, "FixedColor_Overlay");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorPrimary,                        UIKitPaletteScope.FixedColor, "FixedColor_Primary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorPrimaryWhite,                   UIKitPaletteScope.FixedColor, "FixedColor_PrimaryWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSecondary,                      UIKitPaletteScope.FixedColor, "FixedColor_Secondary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSecondary2,                     UIKitPaletteScope.FixedColor, "FixedColor_Secondary2");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSecondary2White,                UIKitPaletteScope.FixedColor, "FixedColor_Secondary2White");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSecondaryWhite,                 UIKitPaletteScope.FixedColor, "FixedColor_SecondaryWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSeparator,                      UIKitPaletteScope.FixedColor, "FixedColor_Separator");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSeparatorBold,                  UIKitPaletteScope.FixedColor, "FixedColor_SeparatorBold");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSeparatorBoldWhite,             UIKitPaletteScope.FixedColor, "FixedColor_SeparatorBoldWhite");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSeparatorWhite,                 UIKitPaletteScope.FixedColor, "FixedColor_SeparatorWhite");
			// Snackbar closes the FixedColor group and has no White variant. Alongside it, Overlay
			// and the two Control-Gray entries also have no White partner.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.FixedColorSnackbar,                       UIKitPaletteScope.FixedColor, "FixedColor_Snackbar");
			// The Status group has 14 entries. Each level (High, Info, Low, Medium, Positive) has
			// a plain key and a -Subtle key. All levels except Low also have a Transparent_20 key.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusHigh,                               UIKitPaletteScope.Status, "Status_High");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusHighSubtle,                         UIKitPaletteScope.Status, "Status_High-Subtle");
			// This key contains an underscore inside its name part, so it has two underscores.
			// Splitting "Status_High-Subtle-Transparent_20" at the first underscore gives "Status"
			// and "High-Subtle-Transparent_20". Splitting at the last one gives
			// "Status_High-Subtle-Transparent" and "20".
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusHighSubtleTransparent20,            UIKitPaletteScope.Status, "Status_High-Subtle-Transparent_20");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusInfo,                               UIKitPaletteScope.Status, "Status_Info");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusInfoSubtle,                         UIKitPaletteScope.Status, "Status_Info-Subtle");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusInfoSubtleTransparent20,            UIKitPaletteScope.Status, "Status_Info-Subtle-Transparent_20");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusLow,                                UIKitPaletteScope.Status, "Status_Low");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusLowSubtle,                          UIKitPaletteScope.Status, "Status_Low-Subtle");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusMedium,                             UIKitPaletteScope.Status, "Status_Medium");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusMediumSubtle,                       UIKitPaletteScope.Status, "Status_Medium-Subtle");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusMediumSubtleTransparent20,          UIKitPaletteScope.Status, "Status_Medium-Subtle-Transparent_20");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusPositive,                           UIKitPaletteScope.Status, "Status_Positive");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusPositiveSubtle,                     UIKitPaletteScope.Status, "Status_Positive-Subtle");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.StatusPositiveSubtleTransparent20,        UIKitPaletteScope.Status, "Status_Positive-Subtle-Transparent_20");
			// The Surface group has 10 single-color keys with no -Invert or state variants. They
			// are listed alphabetically from ColdGrey to Yellow.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceColdGrey,                          UIKitPaletteScope.Surface, "Surface_ColdGrey");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceEmerald,                           UIKitPaletteScope.Surface, "Surface_Emerald");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceGrass,                             UIKitPaletteScope.Surface, "Surface_Grass");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceMarengo,                           UIKitPaletteScope.Surface, "Surface_Marengo");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceMarina,                            UIKitPaletteScope.Surface, "Surface_Marina");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceOrange,                            UIKitPaletteScope.Surface, "Surface_Orange");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfacePurple,                            UIKitPaletteScope.Surface, "Surface_Purple");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceRed,                               UIKitPaletteScope.Surface, "Surface_Red");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceViolet,                            UIKitPaletteScope.Surface, "Surface_Violet");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.SurfaceYellow,                            UIKitPaletteScope.Surface, "Surface_Yellow");
			// The Tags group has 20 entries: ten colors, each with a plain key and an -Invert key.
			// Its colors overlap with Surface, except that Tags has Neutral where Surface has
			// ColdGrey.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsEmerald,                              UIKitPaletteScope.Tags, "Tags_Emerald");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsEmeraldInvert,                        UIKitPaletteScope.Tags, "Tags_Emerald-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsGrass,                                UIKitPaletteScope.Tags, "Tags_Grass");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsGrassInvert,                          UIKitPaletteScope.Tags, "Tags_Grass-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsMarengo,                              UIKitPaletteScope.Tags, "Tags_Marengo");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsMarengoInvert,                        UIKitPaletteScope.Tags, "Tags_Marengo-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsMarina,                               UIKitPaletteScope.Tags, "Tags_Marina");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsMarinaInvert,                         UIKitPaletteScope.Tags, "Tags_Marina-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsNeutral,                              UIKitPaletteScope.Tags, "Tags_Neutral");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsNeutralInvert,                        UIKitPaletteScope.Tags, "Tags_Neutral-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsOrange,                               UIKitPaletteScope.Tags, "Tags_Orange");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsOrangeInvert,                         UIKitPaletteScope.Tags, "Tags_Orange-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsPurple,                               UIKitPaletteScope.Tags, "Tags_Purple");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsPurpleInvert,                         UIKitPaletteScope.Tags, "Tags_Purple-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsRed,                                  UIKitPaletteScope.Tags, "Tags_Red");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsRedInvert,                            UIKitPaletteScope.Tags, "Tags_Red-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsViolet,                               UIKitPaletteScope.Tags, "Tags_Violet");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsVioletInvert,                         UIKitPaletteScope.Tags, "Tags_Violet-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsYellow,                               UIKitPaletteScope.Tags, "Tags_Yellow");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TagsYellowInvert,                         UIKitPaletteScope.Tags, "Tags_Yellow-Invert");
			// The TextIconsElements group has 14 entries. Its key prefix is "Text-Icons-Elements"
			// with hyphens, so it is not the scope name TextIconsElements spelled verbatim. Any
			// code that maps between prefix and scope has to allow for this difference.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsBase,                    UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Base");
			// BaseIcon sorts before BaseInvert by enum member name, which puts the BaseIcon pair
			// between Base and Base-Invert.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsBaseIcon,                UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_BaseIcon");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsBaseIconInvert,          UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_BaseIcon-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsBaseInvert,              UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Base-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsDisabled,                UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Disabled");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsDisabledInvert,          UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Disabled-Invert");
			// Emerald, Marina, Red and Yellow appear here only as single colors with no -Invert
			// partners. Only Base, BaseIcon, Disabled, Primary and Secondary are inverted.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsEmerald,                 UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Emerald");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsMarina,                  UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Marina");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsPrimary,                 UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Primary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsPrimaryInvert,           UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Primary-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsRed,                     UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Red");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsSecondary,               UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Secondary");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsSecondaryInvert,         UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Secondary-Invert");
			UIKitPaletteMetadataStorage.Register(UIKitPalette.TextIconsElementsYellow,                  UIKitPaletteScope.TextIconsElements, "Text-Icons-Elements_Yellow");
			// This is the one entry whose key has no scope prefix or underscore. It is also the
			// only entry filed under UIKitUnset rather than a named scope.
			UIKitPaletteMetadataStorage.Register(UIKitPalette.Transparent,                              UIKitPaletteScope.UIKitUnset, "Transparent");
		}
	}
}
