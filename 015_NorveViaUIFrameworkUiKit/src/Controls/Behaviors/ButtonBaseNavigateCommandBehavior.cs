/*
 * Applies the external-link icon behaviour to ButtonBase controls, reading the command from
 * ButtonBase.CommandProperty. An icon is added only when the button has Content, so a second
 * notifier watches ContentProperty and re-runs UpdateIcon. AddIcon picks the icon property, icon
 * size and icon-location property by control type, and it places the icon on the right; it saves
 * the earlier icon location the same way the base saves the icon, and RemoveIcon restores both.
 * OnAttached runs the base first, so the first icon check happens before the content notifier
 * exists; OnDetaching drops the content notifier before the base removes the icon.
 */
namespace NorveVia.UI.Framework.UiKit.Controls.Behaviors;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Properties;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Services;

public sealed class ButtonBaseNavigateCommandBehavior : BaseNavigateCommandBehavior<ButtonBase, ButtonBaseNavigateCommandBehavior>
{
    private PropertyChangeNotifier? _contentNotifier;
    private DependencyProperty? _iconLocationProperty;
    private object? _originalIconLocation;

    protected override void OnAttached()
    {
        base.OnAttached();

        _contentNotifier = new PropertyChangeNotifier(
            Guard.EnsureIsNotNull(AssociatedObject),
            ContentControl.ContentProperty);
        // Needed because CanAddIcon depends on Content, which can change while the command stays
        // the same.
        _contentNotifier.ValueChanged += OnContentChanged;
    }

    protected override void OnDetaching()
    {
        // Removing the content watcher first means a content change can no longer call UpdateIcon
        // while the base is tearing down.
        if (_contentNotifier != null)
        {
            _contentNotifier.ValueChanged -= OnContentChanged;
            _contentNotifier.Dispose();
            _contentNotifier = null;
        }

        base.OnDetaching();
    }

    protected override DependencyProperty CommandProperty => ButtonBase.CommandProperty;

    /// <summary>
    /// A button with no Content, such as one showing only an icon, gets no external-link icon.
    /// </summary>
    protected override bool CanAddIcon() => AssociatedObject?.Content != null;

    protected override void AddIcon()
    {
        var target = Guard.EnsureIsNotNull(AssociatedObject);

        // Type checks run in this order and the first match wins; BigButton uses the 24 px icon
        // set, the others the 16 px set, and other ButtonBase types get nothing set.
        if (target is BigButton)
        {
            ApplyIcon(BigButton.IconProperty, UIKitIcon_24.LinkExternal);
            ApplyIconLocation(BigButton.IconLocationProperty);
        }
        else if (target is SmallButton)
        {
            ApplyIcon(SmallButton.IconProperty, UIKitIcon_16.LinkExternal);
            ApplyIconLocation(SmallButton.IconLocationProperty);
        }
        else if (target is Button)
        {
            ApplyIcon(ButtonProps.IconProperty, UIKitIcon_16.LinkExternal);
            ApplyIconLocation(ButtonProps.IconLocationProperty);
        }
    }

    protected override void RemoveIcon()
    {
        // The icon and its location are restored together because AddIcon changed both.
        RestoreIcon();
        RestoreIconLocation();
    }

    /// <summary>
    /// Content going to or from null may flip CanAddIcon, so the icon is re-evaluated.
    /// </summary>
    private void OnContentChanged(DependencyObject source, object? oldValue, object? newValue) => UpdateIcon();

    private void ApplyIconLocation(DependencyProperty property)
    {
        var target = Guard.EnsureIsNotNull(AssociatedObject);
        // Saved like the base's original icon: binding expression, UnsetValue or plain value.
        _originalIconLocation = target.ReadLocalValue(property);
        _iconLocationProperty = property;
        // The external-link icon is always placed to the right of the content.
        target.SetValue(property, ButtonIconLocation.Right);
    }

    private void RestoreIconLocation()
    {
        // A null saved value means nothing was applied, or it was already restored.
        if (_originalIconLocation == null)
        {
            return;
        }

        var target = Guard.EnsureIsNotNull(AssociatedObject);

        if (_originalIconLocation is BindingExpressionBase bindingExpression)
        {
            // Re-creates the binding from its ParentBindingBase, as the base does for the icon.
            BindingOperations.SetBinding(target, _iconLocationProperty!, bindingExpression.ParentBindingBase);
        }
        else if (_originalIconLocation == null || _originalIconLocation == DependencyProperty.UnsetValue)
        {
            target.ClearValue(_iconLocationProperty!);
        }
        else
        {
            target.SetValue(_iconLocationProperty!, _originalIconLocation);
        }

        // Cleared so a repeated RestoreIconLocation returns early.
        _iconLocationProperty = null;
        _originalIconLocation = null;
    }
}
