/*
 * Defines a tag-style Button with a TagColor colour, a 16 px icon and text, together with four
 * per-corner switches to turn rounding off. The corner properties are those of
 * CornerRoundingHelper, added to this type with AddOwner; the helper works out the CornerRadius
 * and calls back when it needs to change. On template apply the control looks up two Border parts
 * and gives both that same radius. It also provides its own automation peer and accessibility
 * validation.
 */
namespace NorveVia.UI.Framework.UiKit.Controls;

using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Accessibility;
using NorveVia.UI.Framework.UiKit.Controls.Automation;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Icons;

/// <summary>
/// Both parts are optional; a part that is missing or not a Border is skipped.
/// </summary>
[TemplatePart(Name = PART_Border, Type = typeof(Border))]
[TemplatePart(Name = PART_TopLayer, Type = typeof(Border))]
public sealed class TagButton : Button, IAccessibilityAware
{
    /// <summary>
    /// These names must match x:Name in the control template for the parts to be found.
    /// </summary>
    public const string PART_Border = "PART_Border";
    public const string PART_TopLayer = "PART_TopLayer";

    private Border? _border;
    private Border? _topLayer;
    /// <summary>
    /// Created in the constructor and kept for the control's lifetime; it is the only source of the
    /// corner radius.
    /// </summary>
    private readonly CornerRoundingHelper _cornerRoundingHelper;

    /// <summary>
    /// Инициализирует экземпляр класса <see cref="TagButton"/>.
    /// </summary>
    public TagButton()
    {
        // The callback can run before the template is applied; the null checks in
        // InvalidateCornerRadius cover that case.
        _cornerRoundingHelper = new CornerRoundingHelper(this, InvalidateCornerRadius);
    }

    #region Color
    /// <summary>
    /// Идентифицирует свойство <see cref="Color"/>.
    /// </summary>
    public static readonly DependencyProperty ColorProperty =
        DependencyProperty.Register(
            nameof(Color),
            typeof(TagColor),
            typeof(TagButton),
            new PropertyMetadata(TagColor.Emerald));

    /// <summary>
    /// Цвет тега.
    /// </summary>
    public TagColor Color
    {
        get => (TagColor)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }
    #endregion

    #region Icon
    /// <summary>
    /// Идентифицирует свойство <see cref="Icon"/>.
    /// </summary>
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(
            nameof(Icon),
            typeof(UIKitIcon_16),
            typeof(TagButton),
            new PropertyMetadata(UIKitIcon_16.UIKitUnset));

    /// <summary>
    /// Иконка.
    /// </summary>
    public UIKitIcon_16 Icon
    {
        get => (UIKitIcon_16)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }
    #endregion

    #region Text
    /// <summary>
    /// Идентифицирует свойство <see cref="Text"/>.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(
            nameof(Text),
            typeof(string),
            typeof(TagButton),
            new PropertyMetadata(default(string)));

    /// <summary>
    /// Текст тега.
    /// </summary>
    public string? Text
    {
        get => (string?)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
    #endregion

    #region Corner rounding

    /// <summary>
    /// AddOwner reuses the helper's registered properties instead of registering new ones, so
    /// TagButton exposes the same identifiers the helper declares.
    /// </summary>
    public static readonly DependencyProperty DisableRoundingTopLeftProperty =
        CornerRoundingHelper.DisableRoundingTopLeftProperty.AddOwner(typeof(TagButton));

    public static readonly DependencyProperty DisableRoundingTopRightProperty =
        CornerRoundingHelper.DisableRoundingTopRightProperty.AddOwner(typeof(TagButton));

    public static readonly DependencyProperty DisableRoundingBottomLeftProperty =
        CornerRoundingHelper.DisableRoundingBottomLeftProperty.AddOwner(typeof(TagButton));

    public static readonly DependencyProperty DisableRoundingBottomRightProperty =
        CornerRoundingHelper.DisableRoundingBottomRightProperty.AddOwner(typeof(TagButton));

    public bool DisableRoundingTopLeft
    {
        get => (bool)GetValue(DisableRoundingTopLeftProperty);
        set => SetValue(DisableRoundingTopLeftProperty, value);
    }

    public bool DisableRoundingTopRight
    {
        get => (bool)GetValue(DisableRoundingTopRightProperty);
        set => SetValue(DisableRoundingTopRightProperty, value);
    }

    public bool DisableRoundingBottomLeft
    {
        get => (bool)GetValue(DisableRoundingBottomLeftProperty);
        set => SetValue(DisableRoundingBottomLeftProperty, value);
    }

    public bool DisableRoundingBottomRight
    {
        get => (bool)GetValue(DisableRoundingBottomRightProperty);
        set => SetValue(DisableRoundingBottomRightProperty, value);
    }

    #endregion

    /// <inheritdoc/>
    public override void OnApplyTemplate()
    {
        // The base call comes first so the template's visual tree exists before parts are looked
        // up.
        base.OnApplyTemplate();

        // A missing part, or one of another type, gives null rather than an exception.
        _border = GetTemplateChild(PART_Border) as Border;
        _topLayer = GetTemplateChild(PART_TopLayer) as Border;

        // New parts get the current radius at once instead of waiting for the next change.
        InvalidateCornerRadius();
    }

    /// <inheritdoc/>
    protected override AutomationPeer OnCreateAutomationPeer() => new TagButtonAutomationPeer(this);

    /// <inheritdoc/>
    bool IAccessibilityAware.Validate() => AccessibilityExtensions.Validate(this);

    /// <summary>
    /// Both borders get the same radius so the top layer lines up with the outer border.
    /// </summary>
    private void InvalidateCornerRadius()
    {
        var cornerRadius = _cornerRoundingHelper.GetCornerRadius();

        if (_border != null)
        {
            _border.CornerRadius = cornerRadius;
        }

        if (_topLayer != null)
        {
            _topLayer.CornerRadius = cornerRadius;
        }
    }
}
