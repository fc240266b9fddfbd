/*
 * Declares attached dependency properties that let markup hang per-state button appearance values
 * on any DependencyObject. The states are normal, hover, pressed, disabled and, for some brushes,
 * checked, and the values include brushes, drop shadows, opacities, thicknesses, focus-visual
 * settings, text decorations, a font weight and two styles. Each property is a static readonly
 * field registered when the class initializes, paired with static Get and Set methods that XAML
 * locates by name. None is registered with metadata, so each has its type's default value, no
 * change callback and no value inheritance. The class only stores values on the target; their
 * effect comes from whatever reads them.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

/// <summary>
/// Has no instance members and no fields besides the registrations, so all state lives on the
/// target objects and the accessors can be called in any order.
/// </summary>
public static class ButtonBehavior
{
    /// <summary>
    /// Its zero value is Rectangle, which is therefore what GetFocusVisualType returns for an
    /// element that never had the property set.
    /// </summary>
    public enum FocusVisualType
    {
        Rectangle,
        Ellipse
    }

    /// <summary>
    /// Registered with no metadata: the default is 0.0 and there is no coercion or validation, so
    /// any double, including negatives or values above 1, is stored as given.
    /// </summary>
    public static readonly DependencyProperty ShadowOpacityProperty = DependencyProperty.RegisterAttached("ShadowOpacity", typeof(double), typeof(ButtonBehavior));

    /// <summary>
    /// The unboxing cast never meets null, since an unset property still yields its boxed 0.0
    /// default.
    /// </summary>
    public static double GetShadowOpacity(DependencyObject obj)
    {
        return (double)obj.GetValue(ShadowOpacityProperty);
    }

    /// <summary>
    /// obj is used directly, so a null target throws; the value becomes a local value, which
    /// outranks style setters on that object.
    /// </summary>
    public static void SetShadowOpacity(DependencyObject obj, double value)
    {
        obj.SetValue(ShadowOpacityProperty, value);
    }



    /// <summary>
    /// First of the per-state shadow opacities (Normal, Hover, Pressed, Disabled) kept next to the
    /// plain ShadowOpacity; nothing here chooses among them, so the mapping from state to value
    /// belongs to whoever reads them.
    /// </summary>
    public static readonly DependencyProperty ShadowOpacityNormalProperty = DependencyProperty.RegisterAttached("ShadowOpacityNormal", typeof(double), typeof(ButtonBehavior));

    public static double GetShadowOpacityNormal(DependencyObject obj)
    {
        return (double)obj.GetValue(ShadowOpacityNormalProperty);
    }

    public static void SetShadowOpacityNormal(DependencyObject obj, double value)
    {
        obj.SetValue(ShadowOpacityNormalProperty, value);
    }



    /// <summary>
    /// Hover value; like its siblings it reads 0.0 until set, so an element that sets only the
    /// normal value still reports 0.0 here.
    /// </summary>
    public static readonly DependencyProperty ShadowOpacityHoverProperty = DependencyProperty.RegisterAttached("ShadowOpacityHover", typeof(double), typeof(ButtonBehavior));

    public static double GetShadowOpacityHover(DependencyObject obj)
    {
        return (double)obj.GetValue(ShadowOpacityHoverProperty);
    }

    public static void SetShadowOpacityHover(DependencyObject obj, double value)
    {
        obj.SetValue(ShadowOpacityHoverProperty, value);
    }



    /// <summary>
    /// Pressed value, independent of the others: setting it neither changes nor is derived from the
    /// normal or hover value.
    /// </summary>
    public static readonly DependencyProperty ShadowOpacityPressedProperty = DependencyProperty.RegisterAttached("ShadowOpacityPressed", typeof(double), typeof(ButtonBehavior));

    public static double GetShadowOpacityPressed(DependencyObject obj)
    {
        return (double)obj.GetValue(ShadowOpacityPressedProperty);
    }

    public static void SetShadowOpacityPressed(DependencyObject obj, double value)
    {
        obj.SetValue(ShadowOpacityPressedProperty, value);
    }



    /// <summary>
    /// Disabled value, with the same 0.0 default and no fallback to another state's value.
    /// </summary>
    public static readonly DependencyProperty ShadowOpacityDisabledProperty = DependencyProperty.RegisterAttached("ShadowOpacityDisabled", typeof(double), typeof(ButtonBehavior));

    public static double GetShadowOpacityDisabled(DependencyObject obj)
    {
        return (double)obj.GetValue(ShadowOpacityDisabledProperty);
    }

    public static void SetShadowOpacityDisabled(DependencyObject obj, double value)
    {
        obj.SetValue(ShadowOpacityDisabledProperty, value);
    }



    /// <summary>
    /// Brush-typed properties default to null because Brush is a reference type and no metadata
    /// supplies a value; readers must cope with a null brush for any state left unset.
    /// </summary>
    public static readonly DependencyProperty BackgroundDisabledProperty = DependencyProperty.RegisterAttached("BackgroundDisabled", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBackgroundDisabled(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BackgroundDisabledProperty);
    }

    public static void SetBackgroundDisabled(DependencyObject obj, Brush value)
    {
        obj.SetValue(BackgroundDisabledProperty, value);
    }



    /// <summary>
    /// Hover background, stored apart from the element's own Background, so setting it never
    /// changes Background directly.
    /// </summary>
    public static readonly DependencyProperty BackgroundHoverProperty = DependencyProperty.RegisterAttached("BackgroundHover", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBackgroundHover(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BackgroundHoverProperty);
    }

    public static void SetBackgroundHover(DependencyObject obj, Brush value)
    {
        obj.SetValue(BackgroundHoverProperty, value);
    }



    /// <summary>
    /// Pressed background, with the same null default and no link to the other states.
    /// </summary>
    public static readonly DependencyProperty BackgroundPressedProperty = DependencyProperty.RegisterAttached("BackgroundPressed", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBackgroundPressed(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BackgroundPressedProperty);
    }

    public static void SetBackgroundPressed(DependencyObject obj, Brush value)
    {
        obj.SetValue(BackgroundPressedProperty, value);
    }



    /// <summary>
    /// Normal background; nothing here copies it from or to the element's Background property.
    /// </summary>
    public static readonly DependencyProperty BackgroundNormalProperty = DependencyProperty.RegisterAttached("BackgroundNormal", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBackgroundNormal(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BackgroundNormalProperty);
    }

    public static void SetBackgroundNormal(DependencyObject obj, Brush value)
    {
        obj.SetValue(BackgroundNormalProperty, value);
    }



    /// <summary>
    /// The name BackgroundCkecked is repeated in the registration, the field and both accessors;
    /// they must stay identical, since XAML finds the accessors by method name and bindings resolve
    /// the property by the registered name.
    /// </summary>
    public static readonly DependencyProperty BackgroundCkeckedProperty = DependencyProperty.RegisterAttached("BackgroundCkecked", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBackgroundCkecked(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BackgroundCkeckedProperty);
    }

    public static void SetBackgroundCkecked(DependencyObject obj, Brush value)
    {
        obj.SetValue(BackgroundCkeckedProperty, value);
    }



    /// <summary>
    /// The foreground group mirrors the background group with disabled, hover, pressed, normal and
    /// checked brushes, each null until set.
    /// </summary>
    public static readonly DependencyProperty ForegroundDisabledProperty = DependencyProperty.RegisterAttached("ForegroundDisabled", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetForegroundDisabled(DependencyObject obj)
    {
        return (Brush)obj.GetValue(ForegroundDisabledProperty);
    }

    public static void SetForegroundDisabled(DependencyObject obj, Brush value)
    {
        obj.SetValue(ForegroundDisabledProperty, value);
    }



    public static readonly DependencyProperty ForegroundHoverProperty = DependencyProperty.RegisterAttached("ForegroundHover", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetForegroundHover(DependencyObject obj)
    {
        return (Brush)obj.GetValue(ForegroundHoverProperty);
    }

    public static void SetForegroundHover(DependencyObject obj, Brush value)
    {
        obj.SetValue(ForegroundHoverProperty, value);
    }



    public static readonly DependencyProperty ForegroundPressedProperty = DependencyProperty.RegisterAttached("ForegroundPressed", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetForegroundPressed(DependencyObject obj)
    {
        return (Brush)obj.GetValue(ForegroundPressedProperty);
    }

    public static void SetForegroundPressed(DependencyObject obj, Brush value)
    {
        obj.SetValue(ForegroundPressedProperty, value);
    }



    public static readonly DependencyProperty ForegroundNormalProperty = DependencyProperty.RegisterAttached("ForegroundNormal", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetForegroundNormal(DependencyObject obj)
    {
        return (Brush)obj.GetValue(ForegroundNormalProperty);
    }

    public static void SetForegroundNormal(DependencyObject obj, Brush value)
    {
        obj.SetValue(ForegroundNormalProperty, value);
    }



    /// <summary>
    /// Checked foreground, reachable through this accessor pair or the registered name
    /// ForegroundChecked.
    /// </summary>
    public static readonly DependencyProperty ForegroundCheckedProperty = DependencyProperty.RegisterAttached("ForegroundChecked", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetForegroundChecked(DependencyObject obj)
    {
        return (Brush)obj.GetValue(ForegroundCheckedProperty);
    }

    public static void SetForegroundChecked(DependencyObject obj, Brush value)
    {
        obj.SetValue(ForegroundCheckedProperty, value);
    }



    /// <summary>
    /// Border brush group: disabled, hover, pressed, normal and checked, each a separate Brush that
    /// defaults to null.
    /// </summary>
    public static readonly DependencyProperty BorderBrushDisabledProperty = DependencyProperty.RegisterAttached("BorderBrushDisabled", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBorderBrushDisabled(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BorderBrushDisabledProperty);
    }

    public static void SetBorderBrushDisabled(DependencyObject obj, Brush value)
    {
        obj.SetValue(BorderBrushDisabledProperty, value);
    }



    public static readonly DependencyProperty BorderBrushHoverProperty = DependencyProperty.RegisterAttached("BorderBrushHover", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBorderBrushHover(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BorderBrushHoverProperty);
    }

    public static void SetBorderBrushHover(DependencyObject obj, Brush value)
    {
        obj.SetValue(BorderBrushHoverProperty, value);
    }



    public static readonly DependencyProperty BorderBrushPressedProperty = DependencyProperty.RegisterAttached("BorderBrushPressed", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBorderBrushPressed(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BorderBrushPressedProperty);
    }

    public static void SetBorderBrushPressed(DependencyObject obj, Brush value)
    {
        obj.SetValue(BorderBrushPressedProperty, value);
    }

    /// <summary>
    /// Normal border brush; unlike BorderThicknessNormal further down, it is a reference type and
    /// reads null rather than zero when unset.
    /// </summary>
    public static readonly DependencyProperty BorderBrushNormalProperty = DependencyProperty.RegisterAttached("BorderBrushNormal", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBorderBrushNormal(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BorderBrushNormalProperty);
    }

    public static void SetBorderBrushNormal(DependencyObject obj, Brush value)
    {
        obj.SetValue(BorderBrushNormalProperty, value);
    }



    /// <summary>
    /// A single brush with no per-state variants, registered like the rest with a null default.
    /// </summary>
    public static readonly DependencyProperty AdditionalIconBrushProperty = DependencyProperty.RegisterAttached("AdditionalIconBrush", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetAdditionalIconBrush(DependencyObject obj)
    {
        return (Brush)obj.GetValue(AdditionalIconBrushProperty);
    }

    public static void SetAdditionalIconBrush(DependencyObject obj, Brush value)
    {
        obj.SetValue(AdditionalIconBrushProperty, value);
    }



    /// <summary>
    /// Checked border brush, the fifth member of the border group.
    /// </summary>
    public static readonly DependencyProperty BorderBrushCheckedProperty = DependencyProperty.RegisterAttached("BorderBrushChecked", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetBorderBrushChecked(DependencyObject obj)
    {
        return (Brush)obj.GetValue(BorderBrushCheckedProperty);
    }

    public static void SetBorderBrushChecked(DependencyObject obj, Brush value)
    {
        obj.SetValue(BorderBrushCheckedProperty, value);
    }



    /// <summary>
    /// The four shadow properties hold whole DropShadowEffect objects rather than numbers; because
    /// the property type is DropShadowEffect, SetValue refuses other Effect subclasses, so the
    /// getter's cast always receives a DropShadowEffect or null.
    /// </summary>
    public static readonly DependencyProperty ShadowDisabledProperty = DependencyProperty.RegisterAttached("ShadowDisabled", typeof(DropShadowEffect), typeof(ButtonBehavior));

    public static DropShadowEffect GetShadowDisabled(DependencyObject obj)
    {
        return (DropShadowEffect)obj.GetValue(ShadowDisabledProperty);
    }

    public static void SetShadowDisabled(DependencyObject obj, DropShadowEffect value)
    {
        obj.SetValue(ShadowDisabledProperty, value);
    }



    /// <summary>
    /// Hover shadow effect; when unset it reads null, so a reader gets no effect object at all for
    /// that state.
    /// </summary>
    public static readonly DependencyProperty ShadowHoverProperty = DependencyProperty.RegisterAttached("ShadowHover", typeof(DropShadowEffect), typeof(ButtonBehavior));

    public static DropShadowEffect GetShadowHover(DependencyObject obj)
    {
        return (DropShadowEffect)obj.GetValue(ShadowHoverProperty);
    }

    public static void SetShadowHover(DependencyObject obj, DropShadowEffect value)
    {
        obj.SetValue(ShadowHoverProperty, value);
    }



    /// <summary>
    /// Pressed shadow effect, independent of the hover and normal effects.
    /// </summary>
    public static readonly DependencyProperty ShadowPressedProperty = DependencyProperty.RegisterAttached("ShadowPressed", typeof(DropShadowEffect), typeof(ButtonBehavior));

    public static DropShadowEffect GetShadowPressed(DependencyObject obj)
    {
        return (DropShadowEffect)obj.GetValue(ShadowPressedProperty);
    }

    public static void SetShadowPressed(DependencyObject obj, DropShadowEffect value)
    {
        obj.SetValue(ShadowPressedProperty, value);
    }



    /// <summary>
    /// Normal shadow effect, with the same null default.
    /// </summary>
    public static readonly DependencyProperty ShadowNormalProperty = DependencyProperty.RegisterAttached("ShadowNormal", typeof(DropShadowEffect), typeof(ButtonBehavior));

    public static DropShadowEffect GetShadowNormal(DependencyObject obj)
    {
        return (DropShadowEffect)obj.GetValue(ShadowNormalProperty);
    }

    public static void SetShadowNormal(DependencyObject obj, DropShadowEffect value)
    {
        obj.SetValue(ShadowNormalProperty, value);
    }


    /// <summary>
    /// Focus visual brush, null by default like the other brushes.
    /// </summary>
    public static readonly DependencyProperty FocusVisualBrushProperty = DependencyProperty.RegisterAttached("FocusVisualBrush", typeof(Brush), typeof(ButtonBehavior));

    public static Brush GetFocusVisualBrush(DependencyObject obj)
    {
        return (Brush)obj.GetValue(FocusVisualBrushProperty);
    }

    public static void SetFocusVisualBrush(DependencyObject obj, Brush value)
    {
        obj.SetValue(FocusVisualBrushProperty, value);
    }


    /// <summary>
    /// Thickness is a struct, so an unset margin reads as 0 on all four sides rather than null; the
    /// same holds for every Thickness property in this class.
    /// </summary>
    public static readonly DependencyProperty FocusVisualMarginProperty = DependencyProperty.RegisterAttached("FocusVisualMargin", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetFocusVisualMargin(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(FocusVisualMarginProperty);
    }

    public static void SetFocusVisualMargin(DependencyObject obj, Thickness value)
    {
        obj.SetValue(FocusVisualMarginProperty, value);
    }


    /// <summary>
    /// Enum-typed: SetValue checks the value's type, so a boxed int is refused even though the enum
    /// is int-based, and the getter's unboxing cast always receives a FocusVisualType.
    /// </summary>
    public static readonly DependencyProperty FocusVisualTypeProperty = DependencyProperty.RegisterAttached("FocusVisualType", typeof(FocusVisualType), typeof(ButtonBehavior));

    public static FocusVisualType GetFocusVisualType(DependencyObject obj)
    {
        return (FocusVisualType)obj.GetValue(FocusVisualTypeProperty);
    }

    public static void SetFocusVisualType(DependencyObject obj, FocusVisualType value)
    {
        obj.SetValue(FocusVisualTypeProperty, value);
    }


    /// <summary>
    /// Typed as Color, a struct, rather than Brush like most colour-related properties here; when
    /// unset it reads as the all-zero Color, whose alpha of 0 is fully transparent.
    /// </summary>
    public static readonly DependencyProperty ShadowColorProperty = DependencyProperty.RegisterAttached("ShadowColor", typeof(Color), typeof(ButtonBehavior));

    public static Color GetShadowColor(DependencyObject obj)
    {
        return (Color)obj.GetValue(ShadowColorProperty);
    }

    /// <summary>
    /// Takes a SolidColorBrush but stores only its Color, so the brush itself is not kept and later
    /// changes to it are not seen; a null argument throws when Color is read.
    /// </summary>
    public static void SetShadowColor(DependencyObject obj, SolidColorBrush value)
    {
        obj.SetValue(ShadowColorProperty, value.Color);
    }

    /// <summary>
    /// Collection-typed and null when unset, which matches the getter's nullable return type.
    /// </summary>
    public static readonly DependencyProperty TextDecorationsProperty = DependencyProperty.RegisterAttached("TextDecorations", typeof(TextDecorationCollection), typeof(ButtonBehavior));

    public static TextDecorationCollection? GetTextDecorations(DependencyObject obj)
    {
        return (TextDecorationCollection)obj.GetValue(TextDecorationsProperty);
    }

    public static void SetTextDecorations(DependencyObject obj, TextDecorationCollection value)
    {
        obj.SetValue(TextDecorationsProperty, value);
    }


    /// <summary>
    /// A second, separate decoration collection beside TextDecorations; nothing here switches
    /// between the two.
    /// </summary>
    public static readonly DependencyProperty TextDecorationsActiveProperty = DependencyProperty.RegisterAttached("TextDecorationsActive", typeof(TextDecorationCollection), typeof(ButtonBehavior));

    public static TextDecorationCollection? GetTextDecorationsActive(DependencyObject obj)
    {
        return (TextDecorationCollection)obj.GetValue(TextDecorationsActiveProperty);
    }

    public static void SetTextDecorationsActive(DependencyObject obj, TextDecorationCollection value)
    {
        obj.SetValue(TextDecorationsActiveProperty, value);
    }

    /// <summary>
    /// Owned by ButtonBehavior, so it is a different property from the framework's FontWeight of
    /// the same name: setting it leaves the element's own FontWeight as it is, and without the
    /// Inherits option it does not flow to child elements.
    /// </summary>
    public static readonly DependencyProperty FontWeightProperty = DependencyProperty.RegisterAttached("FontWeight", typeof(FontWeight), typeof(ButtonBehavior));

    public static FontWeight GetFontWeight(DependencyObject obj)
    {
        return (FontWeight)obj.GetValue(FontWeightProperty);
    }

    public static void SetFontWeight(DependencyObject obj, FontWeight value)
    {
        obj.SetValue(FontWeightProperty, value);
    }

    /// <summary>
    /// Shadow margin, a Thickness that reads as zero on all sides until set.
    /// </summary>
    public static readonly DependencyProperty ShadowMarginProperty = DependencyProperty.RegisterAttached("ShadowMargin", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetShadowMargin(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(ShadowMarginProperty);
    }

    public static void SetShadowMargin(DependencyObject obj, Thickness value)
    {
        obj.SetValue(ShadowMarginProperty, value);
    }


    /// <summary>
    /// Border thickness comes in four states only (Normal, Hover, Pressed, Disabled); unlike the
    /// border brushes, there is no checked variant.
    /// </summary>
    public static readonly DependencyProperty BorderThicknessNormalProperty = DependencyProperty.RegisterAttached("BorderThicknessNormal", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetBorderThicknessNormal(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(BorderThicknessNormalProperty);
    }

    public static void SetBorderThicknessNormal(DependencyObject obj, Thickness value)
    {
        obj.SetValue(BorderThicknessNormalProperty, value);
    }


    public static readonly DependencyProperty BorderThicknessHoverProperty = DependencyProperty.RegisterAttached("BorderThicknessHover", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetBorderThicknessHover(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(BorderThicknessHoverProperty);
    }

    public static void SetBorderThicknessHover(DependencyObject obj, Thickness value)
    {
        obj.SetValue(BorderThicknessHoverProperty, value);
    }

    public static readonly DependencyProperty BorderThicknessPressedProperty = DependencyProperty.RegisterAttached("BorderThicknessPressed", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetBorderThicknessPressed(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(BorderThicknessPressedProperty);
    }

    public static void SetBorderThicknessPressed(DependencyObject obj, Thickness value)
    {
        obj.SetValue(BorderThicknessPressedProperty, value);
    }

    public static readonly DependencyProperty BorderThicknessDisabledProperty = DependencyProperty.RegisterAttached("BorderThicknessDisabled", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetBorderThicknessDisabled(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(BorderThicknessDisabledProperty);
    }

    public static void SetBorderThicknessDisabled(DependencyObject obj, Thickness value)
    {
        obj.SetValue(BorderThicknessDisabledProperty, value);
    }

    /// <summary>
    /// Holds a Style object for a reader to use; nothing here assigns it to the element's Style,
    /// and it defaults to null.
    /// </summary>
    public static readonly DependencyProperty ToggleButtonStyleProperty = DependencyProperty.RegisterAttached("ToggleButtonStyle", typeof(Style), typeof(ButtonBehavior));

    public static Style GetToggleButtonStyle(DependencyObject obj)
    {
        return (Style)obj.GetValue(ToggleButtonStyleProperty);
    }

    public static void SetToggleButtonStyle(DependencyObject obj, Style value)
    {
        obj.SetValue(ToggleButtonStyleProperty, value);
    }

    /// <summary>
    /// Like ToggleButtonStyle, a stored Style with no effect of its own.
    /// </summary>
    public static readonly DependencyProperty ButtonStyleProperty = DependencyProperty.RegisterAttached("ButtonStyle", typeof(Style), typeof(ButtonBehavior));

    public static Style GetButtonStyle(DependencyObject obj)
    {
        return (Style)obj.GetValue(ButtonStyleProperty);
    }

    public static void SetButtonStyle(DependencyObject obj, Style value)
    {
        obj.SetValue(ButtonStyleProperty, value);
    }

    /// <summary>
    /// Distinct from UIElement.Opacity despite the shared name: it starts at 0.0 rather than 1.0,
    /// and changing it does not by itself change the element's Opacity.
    /// </summary>
    public static readonly DependencyProperty OpacityProperty = DependencyProperty.RegisterAttached("Opacity", typeof(double), typeof(ButtonBehavior));

    public static double GetOpacity(DependencyObject obj)
    {
        return (double)obj.GetValue(OpacityProperty);
    }

    public static void SetOpacity(DependencyObject obj, double value)
    {
        obj.SetValue(OpacityProperty, value);
    }

    /// <summary>
    /// Separate from Control.Padding; it reads as zero thickness until set and does not alter the
    /// element's own Padding.
    /// </summary>
    public static readonly DependencyProperty PaddingProperty = DependencyProperty.RegisterAttached("Padding", typeof(Thickness), typeof(ButtonBehavior));

    public static Thickness GetPadding(DependencyObject obj)
    {
        return (Thickness)obj.GetValue(PaddingProperty);
    }

    public static void SetPadding(DependencyObject obj, Thickness value)
    {
        obj.SetValue(PaddingProperty, value);
    }
}
