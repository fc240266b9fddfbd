namespace NorveVia.UI.Framework.UiKit.Controls.Properties;

using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Controls.Behaviors;
using NorveVia.UI.Framework.UiKit.Util.WPF;

/// <summary>
/// These attached properties are meant for ContentControl.
/// </summary>
public static class ContentControlProps
{
    /// <summary>
    /// Идентифицирует присоединённое свойство RestoreFocusOnContentChange.
    /// </summary>
    public static readonly DependencyProperty RestoreFocusOnContentChangeProperty =
        DependencyProperty.RegisterAttached(
            "RestoreFocusOnContentChange",
            typeof(bool),
            typeof(ContentControlProps),
            UIKitPropertyMetadataFactory.CreatePropsMetadata(
                typeof(ContentControl),
                nameof(RestoreFocusOnContentChangeProperty),
                OnRestoreFocusOnContentChangeChanged));

    /// <summary>
    /// Получает значение, показывающее, нужно ли пытаться вернуть фокус на элемент, исчезнувший из дерева при смене контента.
    /// </summary>
    /// <param name="obj">Объект, для которого выполняется чтение свойства.</param>
    [AttachedPropertyBrowsableForType(typeof(ContentControl))]
    public static bool GetRestoreFocusOnContentChange(DependencyObject obj) => (bool)obj.GetValue(RestoreFocusOnContentChangeProperty);

    /// <summary>
    /// Устанавливает значение, показывающее, нужно ли пытаться вернуть фокус на элемент, исчезнувший из дерева при смене контента.
    /// </summary>
    /// <param name="obj">Объект, для которого выполняется запись свойства.</param>
    public static void SetRestoreFocusOnContentChange(DependencyObject obj, bool value) => obj.SetValue(RestoreFocusOnContentChangeProperty, value);

    /// <summary>
    /// The property only acts as a switch: its value is copied onto
    /// ContentControlFocusReturnBehavior.IsEnabled, and the behavior does the focus restoring. The
    /// element is also fine to change without ContentControlProps set.
    /// </summary>
    private static void OnRestoreFocusOnContentChangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        d.SetValue(ContentControlFocusReturnBehavior.IsEnabledProperty, e.NewValue);
    }
}
